/*
 * Exposes the service call header note action under the key srv-service-call-note. Its fields and
 * definition come from FieldServiceCallCompositeDefinitions, which the service call add and update
 * actions also use, and each of the three calls its own pair of methods.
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
    /// Creates or updates the attached note for a service call header.
    /// </summary>
    [EntityAction("srv-service-call-note", "srv-service-call", false)]
    public sealed class SrvServiceCallNoteAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-service-call-note",
                "Add/update service call note",
                ActionType.Note,
                "srv-service-call");

        /// <summary>
        /// Takes just the Fields list from the note field response.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceCallCompositeDefinitions.GetNoteActionFields().Fields;

        /// <summary>
        /// Returns the note definition, kept apart from the add and update definitions in the
        /// shared class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceCallCompositeDefinitions.GetNoteActionDefinition();
    }
}
