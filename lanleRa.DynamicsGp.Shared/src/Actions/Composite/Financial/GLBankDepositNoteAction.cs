/*
 * Exposes adding or updating a bank deposit note as the gl-bank-deposit-note action. Its metadata
 * type is Upsert rather than Create, and the fields and definition are taken unchanged from
 * BankDepositCompositeDefinitions.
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
    /// Add/update note action for the gl-bank-deposit module using composite pattern
    /// </summary>
    [EntityAction("gl-bank-deposit-note", "gl-bank-deposit", false)]
    public sealed class GlBankDepositNoteAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module repeat the EntityAction attribute values, and a completed task is
            // returned.
            return Task.FromResult(new ActionMetadata("gl-bank-deposit-note", "Add/update bank deposit note", ActionType.Upsert, "gl-bank-deposit"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Returns only the Fields list from the response object.
            return Task.FromResult(BankDepositCompositeDefinitions.GetNoteActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return BankDepositCompositeDefinitions.GetNoteActionDefinition();
        }
    }
}
