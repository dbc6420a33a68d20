/*
 * Exposes the RMA header update action under the key srv-rma-update. Its fields and definition
 * come from FieldServiceRmaCompositeDefinitions, which it shares with SrvRmaNoteAction. Because
 * this class adds no logic of its own, changes to the update belong in that definitions class.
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
    /// Updates an existing service RMA header.
    /// </summary>
    [EntityAction("srv-rma-update", "srv-rma", false)]
    public sealed class SrvRmaUpdateAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rma-update",
                "Update RMA",
                ActionType.Update,
                "srv-rma");

        /// <summary>
        /// Takes just the Fields list from the update field response.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRmaCompositeDefinitions.GetUpdateActionFields().Fields;

        /// <summary>
        /// Returns the update definition from the shared RMA definitions class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceRmaCompositeDefinitions.GetUpdateActionDefinition();
    }
}
