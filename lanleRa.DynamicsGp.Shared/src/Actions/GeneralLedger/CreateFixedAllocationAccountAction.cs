/*
 * Describes a create action for fixed allocation accounts under the "gl-account" entity. It pairs
 * constant action metadata with a static field list of account strings, a percentage, an update
 * mode and user-defined fields.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.ConnectorLib.Routing;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger;

/// <summary>
/// The key ends in "-create" and is repeated verbatim in the ActionMetadata below, so both must
/// change together.
/// </summary>
[EntityAction("taCreateFixedAllocationAccountRcd-create", "gl-account")]
public class CreateFixedAllocationAccountAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateFixedAllocationAccountRcd-create", "Create fixed allocation account", ActionType.Create, "gl-account");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Update if exists takes three codes: "0" creates only, "1" updates an existing record,
        // and "2" creates but leaves an existing one unchanged. The percentage is typed as
        // currency, not as an integer.
        return [
                new("I_vACTNUMST", "Account number string", FieldType.StringType),
new("I_vDISTACTNUMST", "Distribution account string", FieldType.StringType),
new("I_vPRCNTAGE", "Percentage", FieldType.CurrencyType),
new("I_vUpdateIfExists", "Update if exists", FieldType.SmallIntegerType) { ListItems = [
        new("0", "Create only"),
new("1", "Update if exists"),
new("2", "Create, do not update"),
] },
new("I_vRequesterTrx", "Requester transaction", FieldType.BoolType),
new("I_vUSRDEFND1", "User-defined field 1", FieldType.StringType),
new("I_vUSRDEFND2", "User-defined field 2", FieldType.StringType),
new("I_vUSRDEFND3", "User-defined field 3", FieldType.StringType),
new("I_vUSRDEFND4", "User-defined field 4", FieldType.StringType),
new("I_vUSRDEFND5", "User-defined field 5", FieldType.StringType),
            ];
    }
}
