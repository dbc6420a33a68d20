/*
 * Exposes the RTV header update action under the key srv-rtv-update. Its fields and definition
 * come from FieldServiceRtvCompositeDefinitions, which it shares with the RTV add and note
 * actions. Because this class adds no logic, changes to the update belong in that definitions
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
    /// Updates an existing service RTV header.
    /// </summary>
    [EntityAction("srv-rtv-update", "srv-rtv", false)]
    public sealed class SrvRtvUpdateAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rtv-update",
                "Update RTV",
                ActionType.Update,
                "srv-rtv");

        /// <summary>
        /// Uses the update field set, not the add or note sets of the same class.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRtvCompositeDefinitions.GetUpdateActionFields().Fields;

        /// <summary>
        /// Returns the update definition from the shared RTV definitions class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceRtvCompositeDefinitions.GetUpdateActionDefinition();
    }
}
