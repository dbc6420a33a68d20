/*
 * Describes a pay code creation action on the "pay-code" route to the connector, together with the
 * fields a caller can supply. GetActionMetadata repeats the identifier and route from the
 * attribute and adds a label. GetFields lists the pay code's settings: rate, unit and period
 * values, four W2 box number/label pairs, Boolean flags for each tax the pay is subject to, flat
 * federal and state rates, accrual settings, and a create-or-update mode. The request is not read,
 * so every call returns the same definitions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// This identifier and route appear again as literals in GetActionMetadata, so keep the two in step
/// when renaming.
/// </summary>
[EntityAction("taCreatePayCode-create", route: "pay-code")]
public class CreatePayCodeAction : GpBaseAction
{
    /// <summary>
    /// The request is ignored, so the metadata does not vary by caller.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the identifier, the display label, and the route passed by name.
        return new ActionMetadata(
            "taCreatePayCode-create",
            "Create pay code",
            route: "pay-code"
        );
    }

    /// <summary>
    /// Returns a freshly built list on each call, with fields in the order written below.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Inactive is a choice list where "0" means Active and "1" means Inactive. Pay type, tip
        // type and report-as-wages are plain Integers with no list, so no allowed values are
        // offered for them. The W2 pairs go number before label, and the first pair has no suffix.
        // Update-if-exists offers "0", "1" and "2" as string keys, with the same three labels used
        // by the other create actions here.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPAYRCORD", "Pay record", FieldType.Text),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.Text),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Active"),
                    new FieldListItemMetadata("1", "Inactive"),
                },
            },
            new FieldMetadata("I_vPAYTYPE", "Pay type", FieldType.Integer),
            new FieldMetadata("I_vBSPAYRCD", "Base pay record", FieldType.Text),
            new FieldMetadata("I_vPAYRTAMT", "Pay rate amount", FieldType.Decimal),
            new FieldMetadata("I_vPAYUNIT", "Pay unit", FieldType.Text),
            new FieldMetadata("I_vPAYUNPER", "Pay unit period", FieldType.Integer),
            new FieldMetadata("I_vPAYPEROD", "Pay period", FieldType.Integer),
            new FieldMetadata("I_vMXPYPPER", "Max pay per period", FieldType.Decimal),
            new FieldMetadata("I_vTipType", "Tip type", FieldType.Integer),
            new FieldMetadata("I_vPAYADVNC", "Pay advance", FieldType.Decimal),
            new FieldMetadata("I_vRPTASWGS", "Report as wages", FieldType.Integer),
            new FieldMetadata("I_vW2BXNMBR", "W2 box number", FieldType.Integer),
            new FieldMetadata("I_vW2BXLABL", "W2 box label", FieldType.Text),
            new FieldMetadata("I_vW2BXNMBR2", "W2 box number 2", FieldType.Integer),
            new FieldMetadata("I_vW2BXLABL2", "W2 box label 2", FieldType.Text),
            new FieldMetadata("I_vW2BXNMBR3", "W2 box number 3", FieldType.Integer),
            new FieldMetadata("I_vW2BXLABL3", "W2 box label 3", FieldType.Text),
            new FieldMetadata("I_vW2BXNMBR4", "W2 box number 4", FieldType.Integer),
            new FieldMetadata("I_vW2BXLABL4", "W2 box label 4", FieldType.Text),
            new FieldMetadata("I_vSBJTFDTX", "Subject to federal tax", FieldType.Boolean),
            new FieldMetadata("I_vSBJTSSEC", "Subject to social security", FieldType.Boolean),
            new FieldMetadata("I_vSBJTMCAR", "Subject to medicare", FieldType.Boolean),
            new FieldMetadata("I_vSBJTSTTX", "Subject to state tax", FieldType.Boolean),
            new FieldMetadata("I_vSBJTLTAX", "Subject to local tax", FieldType.Boolean),
            new FieldMetadata("I_vSBJTFUTA", "Subject to FUTA", FieldType.Boolean),
            new FieldMetadata("I_vSBJTSUTA", "Subject to suta", FieldType.Boolean),
            new FieldMetadata("I_vFFEDTXRT", "Flat federal tax rate", FieldType.Decimal),
            new FieldMetadata("I_vFLSTTXRT", "Flat state tax rate", FieldType.Decimal),
            new FieldMetadata("I_vACRUVACN", "Accrue vacation", FieldType.Integer),
            new FieldMetadata("I_vACRUSTIM", "Accrue sick time", FieldType.Integer),
            new FieldMetadata("I_vDATAENTDFLT", "Data entry default", FieldType.Boolean),
            new FieldMetadata("I_vSHFTCODE", "Shift code", FieldType.Text),
            new FieldMetadata("I_vPAYFACTR", "Pay factor", FieldType.Decimal),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                },
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text),
        };
    }
}
