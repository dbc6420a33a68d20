/*
 * Registers the upsert action that adds or updates the note on a misc log header, reading its
 * fields and script definition from PaMiscLogCompositeDefinitions alongside the header add action.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

[EntityAction("pa-misc-log-note", "pa-misc-log")]
public sealed class PaMiscLogNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pa-misc-log-note", "Add/update miscellaneous log note", ActionType.Upsert, "pa-misc-log"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaMiscLogCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// The returned script definition is keyed only by transaction type and log number, with no
    /// line sequence.
    /// </summary>
    public override Models.ActionDefinition GetDefinition()
    {
        return PaMiscLogCompositeDefinitions.GetNoteActionDefinition();
    }
}
