/*
 * Exposes the add action for RTV lines under the key srv-rtv-line-add. Its fields and definition
 * come from FieldServiceRtvLineCompositeDefinitions, which SrvRtvLineUpdateAction also uses,
 * though that action calls the update methods instead. The metadata is built new on each call.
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
    /// Adds a line item to a service RTV.
    /// </summary>
    [EntityAction("srv-rtv-line-add", "srv-rtv-line", false)]
    public sealed class SrvRtvLineAddAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rtv-line-add",
                "Add RTV line",
                ActionType.Create,
                "srv-rtv-line");

        /// <summary>
        /// Takes just the Fields list from the add field response, so the update field set of the
        /// same class is not used here.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRtvLineCompositeDefinitions.GetAddActionFields().Fields;

        /// <summary>
        /// Returns the add definition; this class adds no logic of its own around it.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceRtvLineCompositeDefinitions.GetAddActionDefinition();
    }
}
