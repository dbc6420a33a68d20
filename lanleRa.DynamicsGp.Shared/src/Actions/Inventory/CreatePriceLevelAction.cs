/*
 * Advertises a create action for the "price-level" entity and its eight input fields. It mirrors
 * the price group action, and both methods return constants whatever the request holds.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// "taIVCreatePriceLevel" and "price-level" are repeated in GetActionMetadata, so both copies must
/// change together.
/// </summary>
[EntityAction("taIVCreatePriceLevel", "price-level", false)]
public class CreatePriceLevelAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited here, so the task is already complete on return.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVCreatePriceLevel", "Create price level", ActionType.Create, "price-level");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // Only the first field differs from the price group list. I_vDSCRIPTN, I_vRequesterTrx and
        // the five user-defined fields are the same.
        return
        [
            new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.String),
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
