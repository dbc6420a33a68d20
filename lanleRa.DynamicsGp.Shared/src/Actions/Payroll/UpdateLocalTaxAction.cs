/*
 * Publishes the metadata for the update action on the local-tax entity, for callers that discover
 * it through the EntityAction attribute. GetActionMetadata gives the action id, label, type and
 * entity, and GetFields describes every input. Both methods ignore their MetadataRequest and
 * rebuild their results on each call, so repeated calls give equal but separate objects. Two list
 * fields restrict their values to coded strings: Inactive with two codes and Tax type with three.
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
    /// The entity here is local-tax, not upr-employee. These strings match the ActionMetadata
    /// arguments below and should be kept in step with them.
    /// </summary>
    [EntityAction("taCreateLocalTax-update", "local-tax", false)]
    public class UpdateLocalTaxAction : GpBaseAction
    {
        //TaCreateLocalTaxTaArgs Fields

        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Constant values only, with ActionType.Update; the request argument plays no part.
            return new ActionMetadata("taCreateLocalTax-update", "Update local tax", ActionType.Update, "local-tax");
        }

        /// <summary>
        /// The list does not vary with the request, so every caller sees the same 27 fields in the
        /// same order.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // The five calculation fields use the key suffixes _1 to _5 but the bracketed labels
            // [1] to [5], so the key I_vLCLTXCAL_3 carries the label "Local tax calculation[3]".
            // Tax type takes "0" for Regular, "1" for Freight or "2" for Miscellaneous. Inactive
            // takes "0" or "1". After the 20 local tax fields come the shared Update if exists,
            // Requester transaction and five user-defined entries, for 27 in all.
            return new List<FieldMetadata>
            {
                new("I_vLOCALTAX", "Local tax", FieldType.Text),
                new("I_vDSCRIPTN", "Description", FieldType.Text),
                new("I_vLCLTXCAL_1", "Local tax calculation[1]", FieldType.Number),
                new("I_vLCLTXCAL_2", "Local tax calculation[2]", FieldType.Number),
                new("I_vLCLTXCAL_3", "Local tax calculation[3]", FieldType.Number),
                new("I_vLCLTXCAL_4", "Local tax calculation[4]", FieldType.Number),
                new("I_vLCLTXCAL_5", "Local tax calculation[5]", FieldType.Number),
                new("I_vEXMTAMNT", "Exemption amount", FieldType.Decimal),
                new("I_vMNTXBLWG", "Minimum taxable wages", FieldType.Decimal),
                new("I_vMYTDTXWG", "Minimum YTD taxable wages", FieldType.Decimal),
                new("I_vLCLTAXRT", "Local tax rate", FieldType.Decimal),
                new("I_vLCLTXAMT", "Local tax amount", FieldType.Decimal),
                new("I_vMAXPERYR", "Maximum per year", FieldType.Decimal),
                new("I_vINACTIVE", "Inactive", FieldType.List)
                {
                    ListItems = new ()
                    {
                        new ("0", "Active"),
                        new ("1", "Inactive")
                    }
                },
                new("I_vSTDDMTHD", "Standard deduction method", FieldType.Number),
                new("I_vSTDDPCNT", "Standard deduction percent", FieldType.Decimal),
                new("I_vSTDDEDAM", "Standard deduction amount", FieldType.Decimal),
                new("I_vSTDEDMAX", "Standard deduction maximum", FieldType.Decimal),
                new("I_vSTDEDMIN", "Standard deduction minimum", FieldType.Decimal),
                new("I_vTAXTYPE", "Tax type", FieldType.List)
                {
                    ListItems = new ()
                    {
                        new ("0", "Regular"),
                        new ("1", "Freight"),
                        new ("2", "Miscellaneous")
                    }
                },
                //Validation Args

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
