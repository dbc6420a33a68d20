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
    /// Note action for the gl-bank-transaction module using composite pattern
    /// </summary>
    [EntityAction("gl-bank-transaction-note", "gl-bank-transaction", false)]
    public sealed class GlBankTransactionNoteAction : GpCompositeAction
    {
        /// <summary>
        /// Exposes the bank transaction note as the gl-bank-transaction-note action, typed as
        /// Upsert. Its fields and its script definition both come from
        /// BankTransactionCompositeDefinitions and share the CMRECNUM key.
        /// </summary>
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module match the EntityAction attribute and must stay in step with it.
            return Task.FromResult(new ActionMetadata("gl-bank-transaction-note", "Add/update bank transaction note", ActionType.Upsert, "gl-bank-transaction"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // The list has CMRECNUM as its only required field, followed by Note, Append and
            // AddDate.
            return Task.FromResult(BankTransactionCompositeDefinitions.GetNoteActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return BankTransactionCompositeDefinitions.GetNoteActionDefinition();
        }
    }
}
