/*
 * Describes the create action for employee deduction pay codes. The class attribute and
 * GetActionMetadata carry the same key and the upr-employee entity, and GetFields lists the
 * accepted inputs. Both methods ignore the request and return completed tasks.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Create employee deduction pay codes
/// </summary>
[EntityAction("taCreateEmployeeDeductionBasedOnPayCodes", "upr-employee")]
public class CreateEmployeeDeductionPayCodesAction : GpBaseAction
{
    /// <inheritdoc />
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Unlike the other payroll actions here, this key has no -create suffix, and it must stay
        // identical to the string in the class attribute.
        return new ActionMetadata("taCreateEmployeeDeductionBasedOnPayCodes", "Create employee deduction pay codes", ActionType.Create, "upr-employee");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Only text and boolean fields appear, with no ListItems and no update-if-exists choice.
        // The employee ID, deduction and based-on code come first, followed by the requester flag
        // and five user-defined text fields.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text, false),
            new FieldMetadata("I_vDEDUCTON", "Deduction", FieldType.Text, false),
            new FieldMetadata("I_vBSDONCDE", "Based on code", FieldType.Text, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
}
