/*
 * Describes an Update action named taPopRemoveSopLink on entity pm-purchase-order. GetFields
 * reports inputs that identify a PO and a SOP line, along with a flag to remove all PO links. As
 * in the other actions, the attribute and GetActionMetadata carry the same name and entity key.
 */
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders
{
	[EntityAction("taPopRemoveSopLink", "pm-purchase-order", false)]
	public class RemovePoSopLinkAction : GpBaseAction
	{
		public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
		{
			// nameof turns the interop member into the string taPopRemoveSopLink; the action is
			// classed as Update, not Delete.
			return new ActionMetadata(nameof(Interop.GpTechActions.taPopRemoveSopLink), "Remove po sop link", ActionType.Update, "pm-purchase-order");
		}

		public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
		{
			// There are twelve entries in all, rebuilt on each call. SOP type, line item sequence
			// and component sequence are typed Integer, and the remove-all and requester flags are
			// Boolean. The remaining entries take the default type of the two-argument
			// constructor.
			return new List<FieldMetadata>()
			{
				new FieldMetadata("I_vPONUMBER", "PO number"),
				new FieldMetadata("I_vSOPNUMBE", "SOP number"),
				new FieldMetadata("I_vSOPTYPE", "SOP type", FieldType.Integer),
				new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer),
				new FieldMetadata("I_vCMPNTSEQ", "Component sequence", FieldType.Integer),
				new FieldMetadata("I_vRemoveAllLinks", "Remove all PO links", FieldType.Boolean),
				new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
				new FieldMetadata("I_vUSRDEFND1", "User-defined field 1"),
				new FieldMetadata("I_vUSRDEFND2", "User-defined field 2"),
				new FieldMetadata("I_vUSRDEFND3", "User-defined field 3"),
				new FieldMetadata("I_vUSRDEFND4", "User-defined field 4"),
				new FieldMetadata("I_vUSRDEFND5", "User-defined field 5")
			};
		}
	}
}
