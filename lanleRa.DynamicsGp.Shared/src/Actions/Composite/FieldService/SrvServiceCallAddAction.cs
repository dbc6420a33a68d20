/*
 * Exposes the create action for a service call header under the key srv-service-call-add. Its
 * fields and definition come from FieldServiceCallCompositeDefinitions, which the service call
 * update and note actions also use, each calling a different method pair.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService
{
    /// <summary>
    /// Creates a service call.
    /// </summary>
    [EntityAction("srv-service-call-add", "srv-service-call", false)]
    public sealed class SrvServiceCallAddAction : GpCompositeAction
    {
        /// <summary>
        /// Its action type is Create, while the update and note actions on the same
        /// srv-service-call entity use Update and Note.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-service-call-add",
                "Add service call",
                ActionType.Create,
                "srv-service-call");

        /// <summary>
        /// Takes just the Fields list from the add field response.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceCallCompositeDefinitions.GetAddActionFields().Fields;

        /// <summary>
        /// Returns the add definition; the class itself holds no state.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceCallCompositeDefinitions.GetAddActionDefinition();
    }
}
