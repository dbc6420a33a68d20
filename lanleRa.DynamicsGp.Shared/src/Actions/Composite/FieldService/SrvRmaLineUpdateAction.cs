/*
 * Exposes the update action for RMA lines under the key srv-rma-line-update. Its metadata is fixed
 * in code, and its input fields and execution definition both come from
 * FieldServiceRmaLineCompositeDefinitions. Nothing is cached: each member builds or fetches its
 * result on every call.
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
    /// Updates an existing service RMA line item.
    /// </summary>
    [EntityAction("srv-rma-line-update", "srv-rma-line", false)]
    public sealed class SrvRmaLineUpdateAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rma-line-update",
                "Update RMA line",
                ActionType.Update,
                "srv-rma-line");

        /// <summary>
        /// Passes on just the Fields list of the response; no other property of the response is
        /// read here.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRmaLineCompositeDefinitions.GetUpdateActionFields().Fields;

        /// <summary>
        /// Delegates entirely, so how the update runs is decided in the definitions class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceRmaLineCompositeDefinitions.GetUpdateActionDefinition();
    }
}
