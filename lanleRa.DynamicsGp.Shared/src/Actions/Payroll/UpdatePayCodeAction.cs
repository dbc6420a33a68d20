/*
 * Publishes the metadata for the update-pay-code action on the pay-code entity, for callers that
 * discover it through the EntityAction attribute. GetActionMetadata returns the action's identity,
 * and GetFields returns the inputs a caller may fill in. Neither method reads its MetadataRequest,
 * and each returns freshly built objects, so the output is the same on every call. This is the
 * longest field list in the group: 42 entries covering pay rates, W2 boxes, tax subjection flags
 * and accruals, followed by the shared validation and user-defined fields.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Helpers;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Microsoft.Extensions.Logging;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll
{
    /// <summary>
    /// Action id and entity match the arguments given to ActionMetadata below; rename both together
    /// to keep them identical.
    /// </summary>
    [EntityAction("taCreatePayCode-update", "pay-code", false)]
    public class UpdatePayCodeAction : GpBaseAction
    {

        //TaCreatePayCodeTaArgs Fields
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Built only from constants, with ActionType.Update, and independent of the request.
            return new ActionMetadata("taCreatePayCode-update", "Update pay code", ActionType.Update, "pay-code");
        }

        /// <summary>
        /// The list is rebuilt on every call, so a caller that adds or removes entries leaves later
        /// calls unaffected.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Entries: 35 pay code fields, then Update if exists, Requester transaction and five
            // user-defined text fields, giving 42. The W2 box fields come in four number and label
            // pairs; the first pair has no suffix, and the next three end in 2, 3 and 4, as in
            // I_vW2BXNMBR2 and I_vW2BXLABL2. The seven subject-to flags are Bool. Inactive accepts
            // "0" or "1", and Update if exists accepts "0", "1" or "2".
            return new List<FieldMetadata>
            {
                new("I_vPAYRCORD", "Pay record", FieldType.Text),
                new("I_vDSCRIPTN", "Description", FieldType.Text),
                new("I_vINACTIVE", "Inactive", FieldType.List)
                {
                    ListItems = new ()
                    {
                        new ("0", "Active"),
                        new ("1", "Inactive")
                    }
                },
                new("I_vPAYTYPE", "Pay type", FieldType.Number),
                new("I_vBSPAYRCD", "Base pay record", FieldType.Text),
                new("I_vPAYRTAMT", "Pay rate amount", FieldType.Decimal),
                new("I_vPAYUNIT", "Pay unit", FieldType.Text),
                new("I_vPAYUNPER", "Pay unit period", FieldType.Number),
                new("I_vPAYPEROD", "Pay period", FieldType.Number),
                new("I_vMXPYPPER", "Max pay per period", FieldType.Decimal),
                new("I_vTipType", "Tip type", FieldType.Number),
                new("I_vPAYADVNC", "Pay advance", FieldType.Decimal),
                new("I_vRPTASWGS", "Report as wages", FieldType.Number),
                new("I_vW2BXNMBR", "W2 box number", FieldType.Number),
                new("I_vW2BXLABL", "W2 box label", FieldType.Text),
                new("I_vW2BXNMBR2", "W2 box number 2", FieldType.Number),
                new("I_vW2BXLABL2", "W2 box label 2", FieldType.Text),
                new("I_vW2BXNMBR3", "W2 box number 3", FieldType.Number),
                new("I_vW2BXLABL3", "W2 box label 3", FieldType.Text),
                new("I_vW2BXNMBR4", "W2 box number 4", FieldType.Number),
                new("I_vW2BXLABL4", "W2 box label 4", FieldType.Text),
                new("I_vSBJTFDTX", "Subject to federal tax", FieldType.Bool),
                new("I_vSBJTSSEC", "Subject to social security", FieldType.Bool),
                new("I_vSBJTMCAR", "Subject to medicare", FieldType.Bool),
                new("I_vSBJTSTTX", "Subject to state tax", FieldType.Bool),
                new("I_vSBJTLTAX", "Subject to local tax", FieldType.Bool),
                new("I_vSBJTFUTA", "Subject to FUTA", FieldType.Bool),
                new("I_vSBJTSUTA", "Subject to suta", FieldType.Bool),
                new("I_vFFEDTXRT", "Flat federal tax rate", FieldType.Decimal),
                new("I_vFLSTTXRT", "Flat state tax rate", FieldType.Decimal),
                new("I_vACRUVACN", "Accrue vacation", FieldType.Number),
                new("I_vACRUSTIM", "Accrue sick time", FieldType.Number),
                new("I_vDATAENTDFLT", "Data entry default", FieldType.Bool),
                new("I_vSHFTCODE", "Shift code", FieldType.Text),
                new("I_vPAYFACTR", "Pay factor", FieldType.Decimal),
                new("I_vUpdateIfExists", "Update if exists", FieldType.List)
                {
                    ListItems = new ()
                    {
                        new ("0", "Create only"),
                        new ("1", "Update if exists"),
                        new ("2", "Create, do not update")
                    }
                },
                new("I_vRequesterTrx", "Requester transaction", FieldType.Bool),
                new("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
                new("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
                new("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
                new("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
                new("I_vUSRDEFND5", "User-defined field 5", FieldType.Text),
            };
        }
    }
}
