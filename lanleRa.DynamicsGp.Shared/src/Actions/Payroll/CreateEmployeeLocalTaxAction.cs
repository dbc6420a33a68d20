/*
 * Describes the employee local tax create action. The key and upr-employee entity appear both in
 * the class attribute and in GetActionMetadata, and GetFields supplies the field list. Neither
 * method reads the request or awaits anything, so each call yields a completed task with the same
 * content.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Create employee local tax
/// </summary>
[EntityAction("taCreateEmployeeLocalTax-create", "upr-employee")]
public class CreateEmployeeLocalTaxAction : GpBaseAction
{
    /// <inheritdoc />
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Returns the same key and entity as the class attribute, and the two strings have to be
        // edited together to stay in step.
        return new ActionMetadata("taCreateEmployeeLocalTax-create", "Create employee local tax", ActionType.Create, "upr-employee");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A fresh list is built each call. Only Inactive ("0" Active, "1" Inactive) and the update
        // mode ("0", "1", "2") carry ListItems. Local filing status is plain text, so its allowed
        // values are not described here. The number of exemptions is an Integer, while additional
        // withholding is a Number. The requester flag and five user-defined text fields close the
        // list.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text, false),
            new FieldMetadata("I_vLOCALTAX", "Local tax", FieldType.Text, false),
            new FieldMetadata("I_vLCLFGSTS", "Local filing status", FieldType.Text, false),
            new FieldMetadata("I_vAULCLTAX", "Automatic local tax", FieldType.Boolean, false),
            new FieldMetadata("I_vNUMOFEXM", "Number of exemptions", FieldType.Integer, false),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Active"),new FieldListItemMetadata("1", "Inactive"),
                }
            },
            new FieldMetadata("I_vADTLLOCWTHDNG", "Additional local withholding", FieldType.Number, false),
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
