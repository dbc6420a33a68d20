/*
 * Describes an Update action named taPOPMapSites on entity pm-purchase-order. Its inputs are a
 * location code, an address code, a Boolean requester flag and five user-defined fields, and
 * neither method reads its request.
 */
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders
{
	[EntityAction("taPOPMapSites", "pm-purchase-order", false)]
	public class MapPoSitesAction : GpBaseAction
	{
		public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
		{
			// Uses the same pm-purchase-order entity key as the delete and SOP-link actions, and
			// nameof keeps the name equal to the interop member.
			return new ActionMetadata(nameof(Interop.GpTechActions.taPOPMapSites), "Map po sites", ActionType.Update, "pm-purchase-order");
		}

		public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
		{
			// Rebuilt on every call, and callers receive the entries in this order, with the
			// location and address codes first.
			return new List<FieldMetadata>()
			{
				new FieldMetadata("I_vLOCNCODE", "Location code"),
				new FieldMetadata("I_vADRSCODE", "Address code"),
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
