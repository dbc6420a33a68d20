/*
 * Exposes the create action for an RTV header under the key srv-rtv-add. Its fields and definition
 * come from FieldServiceRtvCompositeDefinitions, which also serves SrvRtvUpdateAction and
 * SrvRtvNoteAction, and each of those calls a different method pair.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService
{
    /// <summary>
    /// Creates a service RTV.
    /// </summary>
    [EntityAction("srv-rtv-add", "srv-rtv", false)]
    public sealed class SrvRtvAddAction : GpCompositeAction
    {
        /// <summary>
        /// Its action type is Create, while the update and note actions on the same srv-rtv entity
        /// use Update and Note.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rtv-add",
                "Add RTV",
                ActionType.Create,
                "srv-rtv");

        /// <summary>
        /// Takes just the Fields list from the add field response.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRtvCompositeDefinitions.GetAddActionFields().Fields;

        public override ActionDefinition GetDefinition() =>
            FieldServiceRtvCompositeDefinitions.GetAddActionDefinition();
    }
}
