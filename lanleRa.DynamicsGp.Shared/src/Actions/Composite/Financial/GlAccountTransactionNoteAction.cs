/*
 * Exposes adding or updating a general ledger account transaction note as the
 * gl-account-transaction-note action, typed as Upsert. Fields and definition come from
 * AccountTransactionCompositeDefinitions, and this class keeps no state.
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
    /// Note action for the gl-account-transaction module using composite pattern
    /// </summary>
    [EntityAction("gl-account-transaction-note", "gl-account-transaction", false)]
    public sealed class GlAccountTransactionNoteAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module repeat the EntityAction attribute values, so keep them in step.
            return Task.FromResult(new ActionMetadata("gl-account-transaction-note", "Add/update account transaction note", ActionType.Upsert, "gl-account-transaction"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Returns only the Fields list.
            return Task.FromResult(AccountTransactionCompositeDefinitions.GetNoteActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return AccountTransactionCompositeDefinitions.GetNoteActionDefinition();
        }
    }
}
