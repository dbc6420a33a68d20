/*
 * Registers the equipment update action under srv-equipment. Its definition fixes UpdateIfExists
 * to true, so the field list it returns omits that key.
 */
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

[EntityAction("srv-equipment-update", "srv-equipment")]
public sealed class SrvEquipmentUpdateAction : GpCompositeAction
{
    /// <summary>
    /// ActionType.Update separates it from the add action, which uses the same taFSEquipment
    /// target.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => Task.FromResult(
        new ActionMetadata("srv-equipment-update",
            "Update equipment",
            ActionType.Update,
            "srv-equipment"));

    /// <summary>
    /// The same list as the add action, minus UpdateIfExists.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(
        FieldServiceEquipmentCompositeDefinitions.GetUpdateActionFields().Fields);

    /// <summary>
    /// Adds UpdateIfExists as a constant true.
    /// </summary>
    public override ActionDefinition GetDefinition() => FieldServiceEquipmentCompositeDefinitions.GetUpdateActionDefinition();
}
