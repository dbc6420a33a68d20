/*
 * Exposes adding a general ledger account transaction as the gl-account-transaction-add action,
 * typed as Create. Its fields and definition are taken from
 * AccountTransactionCompositeDefinitions, the same source used by the add-line and note actions.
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
    /// Add action for the gl-account-transaction module using composite pattern
    /// </summary>
    [EntityAction("gl-account-transaction-add", "gl-account-transaction", false)]
    public sealed class GlAccountTransactionAddAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module repeat the EntityAction attribute values. A completed task is
            // returned with no asynchronous work.
            return Task.FromResult(new ActionMetadata("gl-account-transaction-add", "Add account transaction", ActionType.Create, "gl-account-transaction"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Returns the Fields list unwrapped from the response.
            return Task.FromResult(AccountTransactionCompositeDefinitions.GetAddActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return AccountTransactionCompositeDefinitions.GetAddActionDefinition();
        }
    }
}
