/*
 * Exposes adding a general ledger account as the gl-account-add action, typed as Create. Fields
 * and definition are delegated to AccountCompositeDefinitions, so this class only names and
 * describes the action.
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
    /// Add action for the gl-account module using composite pattern
    /// </summary>
    [EntityAction("gl-account-add", "gl-account", false)]
    public sealed class GlAccountAddAction : GpCompositeAction
    {
        public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The id and module repeat the EntityAction attribute values, so keep them in step. A
            // completed task is returned.
            return Task.FromResult(new ActionMetadata("gl-account-add", "Add account", ActionType.Create, "gl-account"));
        }

        public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Returns the Fields list from the response object, not the wrapper.
            return Task.FromResult(AccountCompositeDefinitions.GetAddActionFields().Fields);
        }

        public override ActionDefinition GetDefinition()
        {
            return AccountCompositeDefinitions.GetAddActionDefinition();
        }
    }
}
