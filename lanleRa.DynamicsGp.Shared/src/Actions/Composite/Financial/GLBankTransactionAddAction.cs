/*
 * Exposes adding a bank transaction as the gl-bank-transaction-add action, typed as Create. Fields
 * and definition come from BankTransactionCompositeDefinitions, which builds new objects on every
 * call, so nothing is shared between requests.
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
    /// Add action for the gl-bank-transaction module using composite pattern
    /// </summary>
    [EntityAction("gl-bank-transaction-add", "gl-bank-transaction", false)]
    public sealed class GlBankTransactionAddAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module repeat the EntityAction attribute values, so keep the two in step.
            return Task.FromResult(new ActionMetadata("gl-bank-transaction-add", "Add bank transaction", ActionType.Create, "gl-bank-transaction"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // The list holds the add fields, with Option, CHEKBKID, CMTrxNum and TRXAMNT marked
            // Required.
            return Task.FromResult(BankTransactionCompositeDefinitions.GetAddActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return BankTransactionCompositeDefinitions.GetAddActionDefinition();
        }
    }
}
