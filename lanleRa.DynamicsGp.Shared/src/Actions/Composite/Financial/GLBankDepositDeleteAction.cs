/*
 * Exposes deleting a bank deposit as the gl-bank-deposit-delete action, typed as Delete. Fields
 * and definition are delegated to BankDepositCompositeDefinitions, so changes to inputs or
 * execution belong there.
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
    /// Delete action for the gl-bank-deposit module using composite pattern
    /// </summary>
    [EntityAction("gl-bank-deposit-delete", "gl-bank-deposit", false)]
    public sealed class GlBankDepositDeleteAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // This is the only action in these files that sets ConfirmationPrompt,
            // ConfirmationButton and CancelButton. The id and module match the EntityAction
            // attribute and must stay in step with it.
            return Task.FromResult(new ActionMetadata("gl-bank-deposit-delete", "Delete bank deposit", ActionType.Delete, "gl-bank-deposit")
            {
                ConfirmationPrompt = "Are you sure you want to delete this deposit?",
                ConfirmationButton = "Delete",
                CancelButton = "Cancel"
            });
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Passes through the Fields list unwrapped from its FieldMetadataResponse.
            return Task.FromResult(BankDepositCompositeDefinitions.GetDeleteActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return BankDepositCompositeDefinitions.GetDeleteActionDefinition();
        }
    }
}
