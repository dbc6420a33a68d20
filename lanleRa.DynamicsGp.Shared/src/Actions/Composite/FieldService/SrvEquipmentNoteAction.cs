/*
 * Registers the equipment note action under srv-equipment. Its fields and taEquipmentServiceNote
 * definition come from the shared equipment definitions.
 */
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

[EntityAction("srv-equipment-note", "srv-equipment")]
public sealed class SrvEquipmentNoteAction : GpCompositeAction
{
    /// <summary>
    /// Typed ActionType.Custom rather than Add or Update.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => Task.FromResult(
        new ActionMetadata("srv-equipment-note",
            "Add/update equipment note",
            ActionType.Custom,
            "srv-equipment"));

    /// <summary>
    /// CUSTNMBR, EQUIP_ID and Date_Entered are required.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(
        FieldServiceEquipmentCompositeDefinitions.GetNoteActionFields().Fields);

    /// <summary>
    /// The definition fixes both the note type and the sub type to the constant NOTE.
    /// </summary>
    public override ActionDefinition
        GetDefinition() => FieldServiceEquipmentCompositeDefinitions.GetNoteActionDefinition();
}
