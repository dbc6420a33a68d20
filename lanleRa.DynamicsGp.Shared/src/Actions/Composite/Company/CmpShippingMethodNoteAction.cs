/*
 * Exposes the shipping method note action by pairing fixed metadata with the field list and script
 * definition built in ShippingMethodCompositeDefinitions. Each member returns constants or
 * delegates, so changes to inputs or script belong in that definitions class and not here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Company
{
    /// <summary>
    /// Creates or updates the attached note for a shipping method.
    ///
    /// Shipping method notes are stored in SY03000.NOTEINDX keyed by SHIPMTHD.
    /// </summary>
    [EntityAction("cmp-shipping-method-note", "cmp-shipping-method", false)]
    public sealed class CmpShippingMethodNoteAction : GpCompositeAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "cmp-shipping-method-note",
                "Add/update shipping method note",
                ActionType.Note,
                "cmp-shipping-method");

        /// <summary>
        /// Takes just the Fields list from a newly built response, so each call returns a separate
        /// list.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            ShippingMethodCompositeDefinitions.GetNoteActionFields().Fields;

        /// <summary>
        /// Returns the script definition whose single identity column matches the one required
        /// field in GetFields.
        /// </summary>
        public override ActionDefinition GetDefinition() =>
            ShippingMethodCompositeDefinitions.GetNoteActionDefinition();
    }
}
