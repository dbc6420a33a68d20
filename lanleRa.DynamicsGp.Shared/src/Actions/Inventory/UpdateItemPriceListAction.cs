/*
 * Describes an update action on the iv-item entity for item price lists, built the same way as the
 * other inventory update actions. The EntityAction attribute registers the action key,
 * GetActionMetadata returns matching metadata of type Update, and GetFields returns the fixed set
 * of input fields with their allowed value lists. The incoming request is never read, so every
 * call gives the same answer.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    /// <summary>
    /// Keep this key and entity identical to the strings passed to ActionMetadata in
    /// GetActionMetadata, since both identify the same action.
    /// </summary>
    [EntityAction("taIVCreateItemPriceListHeader-update", "iv-item")]
    public class UpdateItemPriceListAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            return new ActionMetadata("taIVCreateItemPriceListHeader-update", "Update item price list", ActionType.Update, "iv-item");
        }

        /// <summary>
        /// A new list is built on each call, so a caller can change the returned list without
        /// affecting later calls.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {

            // The price method field lists only the codes 1 through 6, with no 0 entry, while
            // update-if-exists uses 0 to 2. Every field has defaultField: false.
            return new List<FieldMetadata>()
			{
				new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, defaultField: false),
				new FieldMetadata("I_vPRICMTHD", "Price method", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "Currency amount"),
						new("2", "Percentage of list price"),
						new("3", "Percentage mark-up of current cost"),
						new("4", "Percentage mark-up of standard cost"),
						new("5", "Percentage margin of current cost"),
						new("6", "Percentage margin of standard cost")
					}
				},
				new FieldMetadata("I_vPriceGroup", "Price group", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, defaultField: false),
				new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.String, defaultField: false),
				new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("0", "Create only"),
						new("1", "Update if exists"),
						new("2", "Create, do not update")
					}
				},
				new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, defaultField: false),
				new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, defaultField: false)
			};
        }
    }
}
