/*
 * Declares a create action for the "lot-category" entity and the twelve input fields it accepts.
 * No data is read or written here. Both methods only build metadata objects from constants, and
 * the request argument is never used.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// "taCreateLotCategory" and "lot-category" are repeated as literals in GetActionMetadata, so a
/// rename has to change both places.
/// </summary>
[EntityAction("taCreateLotCategory", "lot-category", false)]
public class CreateLotCategoryAction : GpBaseAction
{
    /// <summary>
    /// The method returns an already completed task, since nothing is awaited.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateLotCategory", "Create lot category", ActionType.Create, "lot-category");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // The five lot attribute descriptions are separate string fields with suffixes _1 to _5,
        // and their labels show the matching index in brackets. A requester transaction flag and
        // five user-defined strings follow.
        return
        [
            new FieldMetadata("I_vLOTTYPE", "Lot type", FieldType.String),
            new FieldMetadata("I_vLTATRDSC_1", "Lot attribute descriptions[1]", FieldType.String),
            new FieldMetadata("I_vLTATRDSC_2", "Lot attribute descriptions[2]", FieldType.String),
            new FieldMetadata("I_vLTATRDSC_3", "Lot attribute descriptions[3]", FieldType.String),
            new FieldMetadata("I_vLTATRDSC_4", "Lot attribute descriptions[4]", FieldType.String),
            new FieldMetadata("I_vLTATRDSC_5", "Lot attribute descriptions[5]", FieldType.String),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
