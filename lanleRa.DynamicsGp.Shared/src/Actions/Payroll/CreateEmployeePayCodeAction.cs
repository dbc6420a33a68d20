/*
 * Describes the employee pay code create action. The class attribute and GetActionMetadata both
 * carry the key and the upr-employee entity, and GetFields returns the inputs the action accepts.
 * Neither method uses its request or awaits anything, so both hand back completed tasks with fixed
 * content. Fields mix text, number, integer and boolean types. Tax subjectivity flags are
 * booleans, while rates, amounts and maximums are numbers. The Inactive and update-mode fields are
 * the only ones offering a list of choices.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Create employee pay code
/// </summary>
[EntityAction("taCreateEmployeePayCode-create", "upr-employee")]
public class CreateEmployeePayCodeAction : GpBaseAction
{
    /// <inheritdoc />
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The key and entity must match the EntityAction attribute above, since both are literal
        // strings repeated by hand. The request is ignored, so every call returns equal metadata.
        return new ActionMetadata("taCreateEmployeePayCode-create", "Create employee pay code", ActionType.Create, "upr-employee");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Built afresh on each call, so callers may modify the returned list. Inactive uses "0"
        // for Active and "1" for Inactive, and the update mode uses "0" create only, "1" update if
        // exists and "2" create without updating. Several fields whose labels read like flags or
        // choices, such as Report as wages, Tip type and Accrue vacation, are typed Integer with
        // no list, so their allowed values are not described here. W2 box fields come as four
        // number and label pairs, the first without a suffix. The requester flag and five
        // user-defined text fields close the list.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text, false),
            new FieldMetadata("I_vPAYRCORD", "Pay record", FieldType.Text, false),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Active"),new FieldListItemMetadata("1", "Inactive"),
                }
            },
            new FieldMetadata("I_vBSPAYRCD", "Base pay record", FieldType.Text, false),
            new FieldMetadata("I_vPAYRTAMT", "Pay rate amount", FieldType.Number, false),
            new FieldMetadata("I_vPAYUNIT", "Pay unit", FieldType.Text, false),
            new FieldMetadata("I_vPAYUNPER", "Pay unit period", FieldType.Integer, false),
            new FieldMetadata("I_vRPTASWGS", "Report as wages", FieldType.Integer, false),
            new FieldMetadata("I_vSBJTFDTX", "Subject to federal tax", FieldType.Boolean, false),
            new FieldMetadata("I_vSBJTSSEC", "Subject to social security", FieldType.Boolean, false),
            new FieldMetadata("I_vSBJTMCAR", "Subject to medicare", FieldType.Boolean, false),
            new FieldMetadata("I_vSBJTSTTX", "Subject to state tax", FieldType.Boolean, false),
            new FieldMetadata("I_vSBJTLTAX", "Subject to local tax", FieldType.Boolean, false),
            new FieldMetadata("I_vSBJTFUTA", "Subject to FUTA", FieldType.Boolean, false),
            new FieldMetadata("I_vSBJTSUTA", "Subject to suta", FieldType.Boolean, false),
            new FieldMetadata("I_vSUTASTAT", "Suta state", FieldType.Text, false),
            new FieldMetadata("I_vFFEDTXRT", "Flat federal tax rate", FieldType.Number, false),
            new FieldMetadata("I_vFLSTTXRT", "Flat state tax rate", FieldType.Number, false),
            new FieldMetadata("I_vPAYPEROD", "Pay period", FieldType.Integer, false),
            new FieldMetadata("I_vMXPYPPER", "Max pay per period", FieldType.Number, false),
            new FieldMetadata("I_vTipType", "Tip type", FieldType.Integer, false),
            new FieldMetadata("I_vPAYADVNC", "Pay advance", FieldType.Number, false),
            new FieldMetadata("I_vACRUVACN", "Accrue vacation", FieldType.Integer, false),
            new FieldMetadata("I_vACRUSTIM", "Accrue sick time", FieldType.Integer, false),
            new FieldMetadata("I_vWRKRCOMP", "Workers comp", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR", "W2 box number", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL", "W2 box label", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR2", "W2 box number 2", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL2", "W2 box label 2", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR3", "W2 box number 3", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL3", "W2 box label 3", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR4", "W2 box number 4", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL4", "W2 box label 4", FieldType.Text, false),
            new FieldMetadata("I_vPYADVTKN", "Pay advance taken", FieldType.Number, false),
            new FieldMetadata("I_vDATAENTDFLT", "Data entry default", FieldType.Boolean, false),
            new FieldMetadata("I_vPrimary_Pay_Record", "Primary pay record", FieldType.Integer, false),
            new FieldMetadata("I_vSHFTCODE", "Shift code", FieldType.Text, false),
            new FieldMetadata("I_vPAYFACTR", "Pay factor", FieldType.Number, false),
            new FieldMetadata("I_vUseDefaultCoPayCode", "Use default company pay code", FieldType.Integer, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),new FieldListItemMetadata("1", "Update if exists"),new FieldListItemMetadata("2", "Create, do not update"),
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
}
