/*
 * Describes a "deduction" action that creates deductions based on pay codes. The attribute
 * registers the action under its key and entity. GetActionMetadata returns that same key, a
 * display label and the entity. GetFields lists the input fields a caller may fill in. Neither
 * method reads its request, so both return fixed values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

[EntityAction("taCreateDeductionBasedOnPayCodes", "deduction", false)]
public class CreateDeductionPayCodesAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The key and entity repeat the EntityAction attribute's arguments, so a change to one
        // should be made to the other.
        return new ActionMetadata("taCreateDeductionBasedOnPayCodes", "Create deduction pay codes", ActionType.Action, entity: "deduction");
    }
    
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Only the Requester transaction field gets an explicit Boolean type; every other field is
        // built from just a name and a label.
        return new List<FieldMetadata>
        {
            new("I_vDEDUCTON", "Deduction"),
            new("I_vBSDONCDE", "Based on code"),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5"),
        };
    }
}
