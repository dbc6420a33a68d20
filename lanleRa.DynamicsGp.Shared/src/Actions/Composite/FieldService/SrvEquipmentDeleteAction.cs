/*
 * Registers the equipment delete action. Its metadata adds confirmation texts, and it takes its
 * two-field list and its DeleteIfExists definition from the shared equipment definitions.
 */
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

[EntityAction("srv-equipment-delete", "srv-equipment")]
public sealed class SrvEquipmentDeleteAction : GpCompositeAction
{
    /// <summary>
    /// Among the equipment actions, only this metadata sets ConfirmationPrompt, ConfirmationButton
    /// and CancelButton.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => Task.FromResult(
        new ActionMetadata("srv-equipment-delete",
            "Delete equipment",
            ActionType.Delete,
            "srv-equipment")
        {
            ConfirmationPrompt = "Are you sure you want to delete this equipment?",
            ConfirmationButton = "Delete",
            CancelButton = "Cancel"
        });

    /// <summary>
    /// Only EQUIP_ID and CUSTNMBR are listed, and both are required.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(
        FieldServiceEquipmentCompositeDefinitions.GetDeleteActionFields().Fields);

    /// <summary>
    /// The definition fixes DeleteIfExists to a constant true.
    /// </summary>
    public override ActionDefinition GetDefinition() => FieldServiceEquipmentCompositeDefinitions.GetDeleteActionDefinition();
}
