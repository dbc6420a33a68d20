/*
 * Advertises a create action for the "price-group" entity and its eight input fields. Both methods
 * return constant metadata and never inspect the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// "taIVCreatePriceGroup" and "price-group" appear again in GetActionMetadata, and the two copies
/// need to match.
/// </summary>
[EntityAction("taIVCreatePriceGroup", "price-group", false)]
public class CreatePriceGroupAction : GpBaseAction
{
    /// <summary>
    /// This method completes synchronously because it has no await.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVCreatePriceGroup", "Create price group", ActionType.Create, "price-group");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // The field names and order match the price level action's list, except for the first
        // field. That field is I_vPriceGroup, in mixed case, instead of I_vPRCLEVEL.
        return
        [
            new FieldMetadata("I_vPriceGroup", "Price group", FieldType.String),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
