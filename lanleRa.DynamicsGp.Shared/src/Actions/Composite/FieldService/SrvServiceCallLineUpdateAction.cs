/*
 * Exposes the update action for service call lines under the key srv-service-call-line-update. Its
 * fields and definition come from FieldServiceCallLineCompositeDefinitions, the class that
 * SrvServiceCallLineAddAction also uses through its add methods. The metadata is fixed in code.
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
    /// Updates an existing service call line item.
    /// </summary>
    [EntityAction("srv-service-call-line-update", "srv-service-call-line", false)]
    public sealed class SrvServiceCallLineUpdateAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-service-call-line-update",
                "Update service call line",
                ActionType.Update,
                "srv-service-call-line");

        /// <summary>
        /// Uses the update field set rather than the add field set from the same definitions class.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceCallLineCompositeDefinitions.GetUpdateActionFields().Fields;

        /// <summary>
        /// Returns the update definition; this class adds no logic of its own around it.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceCallLineCompositeDefinitions.GetUpdateActionDefinition();
    }
}
