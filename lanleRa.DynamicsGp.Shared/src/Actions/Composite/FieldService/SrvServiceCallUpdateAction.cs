/*
 * Exposes the service call header update action under the key srv-service-call-update. Its fields
 * and definition come from FieldServiceCallCompositeDefinitions, which it shares with the service
 * call add and note actions. Because this class holds no logic, changes belong in that definitions
 * class.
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
    /// Updates an existing service call header.
    /// </summary>
    [EntityAction("srv-service-call-update", "srv-service-call", false)]
    public sealed class SrvServiceCallUpdateAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-service-call-update",
                "Update service call",
                ActionType.Update,
                "srv-service-call");

        /// <summary>
        /// Uses the update field set, not the add or note sets of the same class.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceCallCompositeDefinitions.GetUpdateActionFields().Fields;

        /// <summary>
        /// Returns the update definition from the shared service call definitions class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceCallCompositeDefinitions.GetUpdateActionDefinition();
    }
}
