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
    /// Void action for the gl-bank-transaction module using composite pattern
    /// </summary>
    [EntityAction("gl-bank-transaction-void", "gl-bank-transaction", false)]
    public sealed class GlBankTransactionVoidAction : GpCompositeAction
    {
        /// <summary>
        /// Voiding is typed as Upsert rather than Delete, and unlike the deposit delete action it
        /// sets no confirmation prompt. The id and module repeat the EntityAction attribute values.
        /// </summary>
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return Task.FromResult(new ActionMetadata("gl-bank-transaction-void", "Void bank transaction", ActionType.Upsert, "gl-bank-transaction"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // The list's Option field offers codes 3 and 4, distinct from the add action's 1 and
            // 2, and requires CHEKBKID and CMTrxNum.
            return Task.FromResult(BankTransactionCompositeDefinitions.GetVoidActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return BankTransactionCompositeDefinitions.GetVoidActionDefinition();
        }
    }
}
