/*
 * Exposes the RMA header note action under the key srv-rma-note. Its fields and definition come
 * from FieldServiceRmaCompositeDefinitions, the same class SrvRmaUpdateAction uses, and the two
 * actions differ only in which pair of methods they call and in their metadata.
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
    /// Creates or updates the attached note for a service RMA header.
    /// </summary>
    [EntityAction("srv-rma-note", "srv-rma", false)]
    public sealed class SrvRmaNoteAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "srv-rma-note",
                "Add/update RMA note",
                ActionType.Note,
                "srv-rma");

        /// <summary>
        /// Uses the note field set, not the update field set from the same definitions class.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            FieldServiceRmaCompositeDefinitions.GetNoteActionFields().Fields;

        /// <summary>
        /// Returns the note definition, which is kept separate from the update definition in the
        /// shared class.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            FieldServiceRmaCompositeDefinitions.GetNoteActionDefinition();
    }
}
