/*
 * Exposes adding or updating a general ledger account note as the gl-account-note action, typed as
 * Upsert. Its fields and definition come from AccountCompositeDefinitions, with nothing computed
 * here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Financial
{
    /// <summary>
    /// Note action for the gl-account module using composite pattern
    /// </summary>
    [EntityAction("gl-account-note", "gl-account", false)]
    public sealed class GlAccountNoteAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module match the EntityAction attribute values and must stay in step with
            // them.
            return Task.FromResult(new ActionMetadata("gl-account-note", "Add/update account note", ActionType.Upsert, "gl-account"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Passes through only the Fields list.
            return Task.FromResult(AccountCompositeDefinitions.GetNoteActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return AccountCompositeDefinitions.GetNoteActionDefinition();
        }
    }
}
