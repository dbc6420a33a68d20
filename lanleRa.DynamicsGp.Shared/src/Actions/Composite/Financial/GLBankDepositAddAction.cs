/*
 * Exposes adding a bank deposit as the gl-bank-deposit-add action. The metadata marks it as a
 * Create, while its fields and definition come from BankDepositCompositeDefinitions, so this class
 * holds no logic or state of its own.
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
    /// Add action for the gl-bank-deposit module using composite pattern
    /// </summary>
    [EntityAction("gl-bank-deposit-add", "gl-bank-deposit", false)]
    public sealed class GlBankDepositAddAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module repeat the EntityAction attribute values, so keep them in step. A
            // completed task is returned and no asynchronous work is done.
            return Task.FromResult(new ActionMetadata("gl-bank-deposit-add", "Add bank deposit", ActionType.Create, "gl-bank-deposit"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Hands back just the Fields list, not the response object that wraps it.
            return Task.FromResult(BankDepositCompositeDefinitions.GetAddActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return BankDepositCompositeDefinitions.GetAddActionDefinition();
        }
    }
}
