/*
 * Registers the equipment reading action under srv-equipment. Its fields and
 * taEquipmentServiceTrans definition come from the shared equipment definitions.
 */
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

[EntityAction("srv-equipment-reading", "srv-equipment")]
public sealed class SrvEquipmentReadingAction : GpCompositeAction
{
    /// <summary>
    /// Typed ActionType.Custom, like the note action.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => Task.FromResult(
        new ActionMetadata("srv-equipment-reading",
            "Add/update reading",
            ActionType.Custom,
            "srv-equipment"));

    /// <summary>
    /// Five entries are required, including Entry_Number and Time_Entered.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(
        FieldServiceEquipmentCompositeDefinitions.GetReadingActionFields().Fields);

    /// <summary>
    /// The taEquipmentServiceTrans definition sets no default values.
    /// </summary>
    public override ActionDefinition
        GetDefinition() => FieldServiceEquipmentCompositeDefinitions.GetReadingActionDefinition();
}
