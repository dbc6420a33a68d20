/*
 * Describes the delete-purchase-order action, which the attribute and GetActionMetadata both name
 * taPopPoDelete on entity pm-purchase-order and class as Delete, with GetFields listing its
 * inputs.
 */
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders
{
	[EntityAction("taPopPoDelete", "pm-purchase-order", false)]
	public class DeletePurchaseOrderAction : GpBaseAction
	{
		public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
		{
			// nameof ties the reported name to the interop member, so the string always matches
			// that member's name.
			return new ActionMetadata(nameof(Interop.GpTechActions.taPopPoDelete), "Delete purchase order", ActionType.Delete, "pm-purchase-order");
		}

		public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
		{
			// Seven inputs: the PO number, a Boolean requester flag and five user-defined fields.
			// A new list is built on each call, and the request is ignored.
			return new List<FieldMetadata>()
			{
				new FieldMetadata("I_vPONUMBER", "PO number"),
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
