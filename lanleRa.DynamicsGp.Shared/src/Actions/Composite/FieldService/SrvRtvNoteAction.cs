/*
 * Exposes the RTV header note action under the key srv-rtv-note. Its fields and definition come
 * from FieldServiceRtvCompositeDefinitions, the class the RTV add and update actions also use, and
 * each of the three calls its own pair of methods.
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
    /// Creates or updates the attached note for a service RTV header.
    /// </summary>
    [EntityAction("srv-rtv-note", "srv-rtv", false)]
    public sealed class SrvRtvNoteAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rtv-note",
                "Add/update RTV note",
                ActionType.Note,
                "srv-rtv");

        /// <summary>
        /// Takes just the Fields list from the note field response.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRtvCompositeDefinitions.GetNoteActionFields().Fields;

        /// <summary>
        /// Returns the note definition, kept apart from the add and update definitions in the
        /// shared class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceRtvCompositeDefinitions.GetNoteActionDefinition();
    }
}
