/*
 * Describes an update action on the iv-item entity. The EntityAction attribute registers it under
 * an action key, GetActionMetadata reports that same key with a display name and the Update type,
 * and GetFields lists the input fields a caller may supply. Both methods build their results only
 * from constants, so the request never changes what they return.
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
    /// This key and entity must match the ones passed to ActionMetadata below, or the registered
    /// action and its reported metadata will disagree.
    /// </summary>
    [EntityAction("taUpdateCreateItemCurrencyRcd-update", "iv-item")]
    public class UpdateItemCurrencyAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            return new ActionMetadata("taUpdateCreateItemCurrencyRcd-update", "Update item currency", ActionType.Update, "iv-item");
        }

        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {
            // Each field has defaultField: false, and the update-if-exists field is an Integer
            // limited through ListItems to the codes 0, 1 and 2.
            return new List<FieldMetadata>()
			{
				new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, defaultField: false),
				new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, defaultField: false),
				new FieldMetadata("I_vDECPLCUR", "Decimal places currency", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vLISTPRCE", "List price", FieldType.Single, defaultField: false),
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
