/*
 * Exposes the update action for RTV lines under the key srv-rtv-line-update. Its fields and
 * definition come from FieldServiceRtvLineCompositeDefinitions, which SrvRtvLineAddAction also
 * uses with the add methods. The metadata is fixed in code.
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
    /// Updates an existing service RTV line item.
    /// </summary>
    [EntityAction("srv-rtv-line-update", "srv-rtv-line", false)]
    public sealed class SrvRtvLineUpdateAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rtv-line-update",
                "Update RTV line",
                ActionType.Update,
                "srv-rtv-line");

        /// <summary>
        /// Uses the update field set rather than the add field set from the same definitions class.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRtvLineCompositeDefinitions.GetUpdateActionFields().Fields;

        /// <summary>
        /// Returns the update definition; how the update runs is decided in the definitions class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceRtvLineCompositeDefinitions.GetUpdateActionDefinition();
    }
}
