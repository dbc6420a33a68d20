/*
 * Declares an action that links a benefit to the pay codes or deductions it is based on. Its
 * metadata is fixed, and its field list pairs a benefit key with a record-type code and the code
 * value. Neither method reads its request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

[EntityAction("taCreateBenefitBasedOnPayDedCodes", "benefit", false)]
public class CreateBenefitPayCodesAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateBenefitBasedOnPayDedCodes", "Create benefit pay codes", ActionType.MASTER, "benefit");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vBORCDTYP uses the same codes as the field with that key in the benefit-creation
        // action, "1" for pay codes and "2" for deductions, so the two actions agree on what each
        // code means.
        return new List<FieldMetadata>
        {
            new("I_vBENEFIT", "Benefit", FieldType.TEXT, false),
            new("I_vBORCDTYP", "Based on record type", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Pay codes"),
                    new("2", "Deductions")
                }
            },
            new("I_vBSDONCDE", "Based on code", FieldType.TEXT, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.BOOLEAN, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.TEXT, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.TEXT, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.TEXT, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.TEXT, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.TEXT, false)
        };
    }
}
