/*
 * Exposes updating a general ledger account as the gl-account-update action, typed as Update. Its
 * fields and definition come from the update methods of AccountCompositeDefinitions, separate from
 * those used by the add action.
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
    /// Update action for the gl-account module using composite pattern
    /// </summary>
    [EntityAction("gl-account-update", "gl-account", false)]
    public sealed class GlAccountUpdateAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module match the EntityAction attribute and must stay in step with it.
            return Task.FromResult(new ActionMetadata("gl-account-update", "Update account", ActionType.Update, "gl-account"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Uses the update field list, not the add field list, even though both come from the
            // same definitions class.
            return Task.FromResult(AccountCompositeDefinitions.GetUpdateActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return AccountCompositeDefinitions.GetUpdateActionDefinition();
        }
    }
}
