/*
 * Exposes the add action for service call lines under the key srv-service-call-line-add. Its
 * fields and definition come from FieldServiceCallLineCompositeDefinitions, which
 * SrvServiceCallLineUpdateAction also uses with the update methods instead. The metadata is
 * rebuilt on each call.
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
    /// Adds a line item to a service call.
    /// </summary>
    [EntityAction("srv-service-call-line-add", "srv-service-call-line", false)]
    public sealed class SrvServiceCallLineAddAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-service-call-line-add",
                "Add service call line",
                ActionType.Create,
                "srv-service-call-line");

        /// <summary>
        /// Takes just the Fields list from the add field response; the update field set in the same
        /// class is not used here.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceCallLineCompositeDefinitions.GetAddActionFields().Fields;

        /// <summary>
        /// Returns the add definition, so how a line is added is decided in the definitions class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceCallLineCompositeDefinitions.GetAddActionDefinition();
    }
}
