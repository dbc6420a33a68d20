/*
 * Registers the create action for the "pa-project" entity, taking its field list and definition
 * from the add members of PaProjectCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

[EntityAction("pa-project-add", "pa-project")]
public sealed class PaProjectAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pa-project-add", "Add project", ActionType.Create, "pa-project"));
    }

    /// <summary>
    /// Only the Fields list of the returned response is passed on, wrapped in a completed task.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaProjectCompositeDefinitions.GetAddActionFields().Fields);
    }

    public override Models.ActionDefinition GetDefinition()
    {
        return PaProjectCompositeDefinitions.GetAddActionDefinition();
    }
}
