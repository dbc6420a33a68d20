/*
 * Supplies metadata for a create action that ties a billing cycle and billing format to a contract
 * number, under the same "pa-contract" group as the contract action. The class attribute and
 * GetActionMetadata share the key, and GetFields returns ten inputs built new on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// This key must stay equal to the first argument of the ActionMetadata returned below.
/// </summary>
[EntityAction("taPAContractBillingCycle", "pa-contract", false)]
public class CreateContractBillingCycleAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
    {
        return new ActionMetadata("taPAContractBillingCycle", "Create contract billing cycle", ActionType.Create, "pa-contract");
    }

    public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
    {
        // Unlike the contract action's enums, I_vAction codes start at 0 and run to 5. "0" means
        // all documents, "4" returns inserts and updates as separate documents, and "5" combines
        // them into one. The cycle key here has no trailing 1.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPACONTNUMBER", "PA contract number", FieldType.Text, false),
            new FieldMetadata("I_vPABILLCYCLEID", "PA billing cycle ID", FieldType.Text, false),
            new FieldMetadata("I_vPABILLFORMAT", "PA billing format ID", FieldType.Text, false),
            new FieldMetadata("I_vAction", "Type of data to return", FieldType.Enum, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "All documents"),
                    new FieldListItemMetadata("1", "Inserts"),
                    new FieldListItemMetadata("2", "Updates"),
                    new FieldListItemMetadata("3", "Deletes"),
                    new FieldListItemMetadata("4", "Returns inserts and updates as separate documents"),
                    new FieldListItemMetadata("5", "Combines all inserts and updates into a single document"),
                },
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
