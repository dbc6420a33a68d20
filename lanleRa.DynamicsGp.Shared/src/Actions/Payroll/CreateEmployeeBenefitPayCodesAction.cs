/*
 * Describes an action that ties an employee benefit to pay or deduction codes, returning its
 * metadata and a short fixed list of input fields built anew on each call without reading the
 * request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Registers under "taCreateEmployeeBenefitBasedOnPayDedCodes" on route "upr-employee".
/// GetActionMetadata repeats both strings, so they must change together.
/// </summary>
[EntityAction("taCreateEmployeeBenefitBasedOnPayDedCodes", "upr-employee")]
public class CreateEmployeeBenefitPayCodesAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
    {
        return new ActionMetadata("taCreateEmployeeBenefitBasedOnPayDedCodes", "Create employee benefit pay codes", route: "upr-employee");
    }

    public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
    {
        // The employee, benefit, record type, requester and user-defined keys are the same strings
        // used by the benefit creation action. Record type again sends "1" for pay codes and "2"
        // for deductions, and I_vBSDONCDE gives no FieldType.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID"),
            new FieldMetadata("I_vBENEFIT", "Benefit"),
            new FieldMetadata("I_vBORCDTYP", "Based on record type", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("1", "Pay codes"),
                new FieldListItemMetadata("2", "Deductions")
            } },
            new FieldMetadata("I_vBSDONCDE", "Based on code"),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1"),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2"),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3"),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4"),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5"),
        };
    }
}
