/*
 * Exposes the batch note action by pairing fixed metadata with the fields and script definition
 * built in BatchCompositeDefinitions. Each member either returns constants or delegates, so any
 * change to inputs or script belongs in that definitions class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Company
{
    /// <summary>
    /// Creates or updates the attached note for a batch.
    ///
    /// Batches store notes in SY00500.NOTEINDX keyed by BACHNUMB / BCHSOURC.
    /// </summary>
    [EntityAction("cmp-batch-note", "cmp-batch", false)]
    public sealed class CmpBatchNoteAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "cmp-batch-note",
                "Add/update batch note",
                ActionType.Note,
                "cmp-batch");

        /// <summary>
        /// Takes just the Fields list from a newly built response, so each call gets its own list.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            BatchCompositeDefinitions.GetNoteActionFields().Fields;

        /// <summary>
        /// Returns the script-type definition whose identity columns match the two required fields
        /// in GetFields.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            BatchCompositeDefinitions.GetNoteActionDefinition();
    }
}
