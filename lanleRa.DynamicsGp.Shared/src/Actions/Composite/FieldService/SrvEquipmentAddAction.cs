/*
 * Registers the equipment add action under entity srv-equipment. Its fields and definition come
 * from the shared equipment definitions class.
 */
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// The same action id and entity appear again in GetActionMetadata, so keep them in step.
/// </summary>
[EntityAction("srv-equipment-add", "srv-equipment")]
public sealed class SrvEquipmentAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => Task.FromResult(
        new ActionMetadata("srv-equipment-add",
            "Add equipment",
            ActionType.Add,
            "srv-equipment"));

    /// <summary>
    /// Returns the add list, which includes UpdateIfExists.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(
        FieldServiceEquipmentCompositeDefinitions.GetAddActionFields().Fields);

    /// <summary>
    /// A taFSEquipment definition with no default values.
    /// </summary>
    public override ActionDefinition GetDefinition() => FieldServiceEquipmentCompositeDefinitions.GetAddActionDefinition();
}
