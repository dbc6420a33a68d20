/*
 * Exposes adding a line to a general ledger account transaction as the
 * gl-account-transaction-add-line action. It uses the same module and Create type as the header
 * add action but draws separate fields and definition from AccountTransactionCompositeDefinitions.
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
    /// Add line action for the gl-account-transaction module using composite pattern
    /// </summary>
    [EntityAction("gl-account-transaction-add-line", "gl-account-transaction", false)]
    public sealed class GlAccountTransactionAddLineAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // This is also typed as Create, so the action id, not the type, is what sets it apart
            // from gl-account-transaction-add.
            return Task.FromResult(new ActionMetadata("gl-account-transaction-add-line", "Add account transaction line", ActionType.Create, "gl-account-transaction"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Uses the line-specific field list rather than the header add fields.
            return Task.FromResult(AccountTransactionCompositeDefinitions.GetAddLineActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return AccountTransactionCompositeDefinitions.GetAddLineActionDefinition();
        }
    }
}
