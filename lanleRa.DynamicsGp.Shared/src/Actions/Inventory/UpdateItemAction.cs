/*
 * Describes an update operation on the "iv-item" entity to the routing layer, and the class
 * supplies only metadata overrides. The EntityAction attribute registers the action under its name
 * and entity. GetActionMetadata returns that name with a display label and the Update action type.
 * GetFields returns the input fields the operation accepts, each with a data type, and coded
 * integer fields also carry their allowed values. Neither method depends on state or on the other,
 * so they can be called in any order and as often as needed.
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
    /// The attribute's action name and entity must match the strings passed to ActionMetadata
    /// below; the routing looks the action up by the attribute, while the metadata is what callers
    /// see, so changing one without the other splits them apart.
    /// </summary>
    [EntityAction("taUpdateCreateItemRcd-update", "iv-item")]
    public class UpdateItemAction : GpBaseAction
    {
        /// <summary>
        /// Marked async with no await, so it finishes synchronously and only wraps a constant in a
        /// Task; each call builds a new ActionMetadata, and the request is not read.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            // The arguments are, in order, the action name, the display label, the action type and
            // the entity. The currency and price list actions use the same entity and action type,
            // so among the three updates on "iv-item" only the name and the label tell them apart.
            return new ActionMetadata("taUpdateCreateItemRcd-update", "Update item", ActionType.Update, "iv-item");
        }

        /// <summary>
        /// Builds the full input field list on every call and never reads the request. Every field
        /// is declared with isKey false, so this metadata marks no field as the record key, not
        /// even the item number.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {

            // For coded integer fields, each list item pairs a value sent as a string with a
            // label. Most lists start at "1", but on/off choices such as lot expire warning,
            // include in demand planning, kit COGS source and the two tolerance switches start at
            // "0". Decimal places for quantities is offset: value "3" is labelled "2", so a caller
            // wanting two decimals must send 3. Decimal places for currency is a bare Int16 with
            // no list. Some on/off settings are Boolean, such as allow back orders and the keep
            // history flags, while others are 0/1 integers. A caller must send the declared type
            // for each.
            return new List<FieldMetadata>()
			{
				new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, defaultField: false),
				new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, defaultField: false),
				new FieldMetadata("I_vITMSHNAM", "Item short name", FieldType.String, defaultField: false),
				new FieldMetadata("I_vITMGEDSC", "Item generic description", FieldType.String, defaultField: false),
				new FieldMetadata("I_vITMCLSCD", "Item class code", FieldType.String, defaultField: false),
				new FieldMetadata("I_vITEMTYPE", "Item type", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "Sales inventory"),
						new("2", "Discontinued"),
						new("3", "Kit"),
						new("4", "Miscellaneous charges"),
						new("5", "Services"),
						new("6", "Flat fee")
					}
				},
				new FieldMetadata("I_vVCTNMTHD", "Valuation method", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "FIFO perpetual"),
						new("2", "LIFO perpetual"),
						new("3", "Average perpetual"),
						new("4", "FIFO periodic"),
						new("5", "LIFO periodic")
					}
				},
				new FieldMetadata("I_vTAXOPTNS", "Tax options", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "Taxable"),
						new("2", "Nontaxable")
					}
				},
				new FieldMetadata("I_vITMTSHID", "Item tax schedule ID", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUOMSCHDL", "U of m schedule", FieldType.String, defaultField: false),
				new FieldMetadata("I_vITEMSHWT", "Item shipping weight", FieldType.Single, defaultField: false),
				new FieldMetadata("I_vTCC", "Tax commodity code", FieldType.String, defaultField: false),
				new FieldMetadata("I_vCNTRYORGN", "Country origin", FieldType.String, defaultField: false),
				new FieldMetadata("I_vDECPLQTY", "Decimal places qtys", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "0"),
						new("2", "1"),
						new("3", "2"),
						new("4", "3"),
						new("5", "4"),
						new("6", "5")
					}
				},
				new FieldMetadata("I_vDECPLCUR", "Decimal places currency", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vPurchase_Tax_Options", "Purchase tax options", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "Taxable"),
						new("2", "Nontaxable"),
						new("3", "Base on vendor")
					}
				},
				new FieldMetadata("I_vPurchase_Item_Tax_Schedu", "Purchase tax schedule ID", FieldType.String, defaultField: false),
				new FieldMetadata("I_vSTNDCOST", "Standard cost", FieldType.Single, defaultField: false),
				new FieldMetadata("I_vCURRCOST", "Current cost", FieldType.Single, defaultField: false),
				new FieldMetadata("I_vLISTPRCE", "List price", FieldType.Single, defaultField: false),
				new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String, defaultField: false),
				new FieldMetadata("I_vALTITEM1", "Alternate item 1", FieldType.String, defaultField: false),
				new FieldMetadata("I_vALTITEM2", "Alternate item 2", FieldType.String, defaultField: false),
				new FieldMetadata("I_vITMTRKOP", "Item tracking option", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "None"),
						new("2", "Serial numbers"),
						new("3", "Lots")
					}
				},
				new FieldMetadata("I_vLOTTYPE", "Lot type", FieldType.String, defaultField: false),
				new FieldMetadata("I_vLOTEXPWARN", "Lot expire warning", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("0", "No warning"),
						new("1", "Warnings enabled")
					}
				},
				new FieldMetadata("I_vLOTEXPWARNDAYS", "Lot expire warning days", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vINCLUDEINDP", "Include in demand planning", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("0", "Do not include"),
						new("1", "Include")
					}
				},
				new FieldMetadata("I_vMINSHELF1", "Minshelflife1", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vMINSHELF2", "Minshelflife2", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vALWBKORD", "Allow back orders", FieldType.Boolean, defaultField: false),
				new FieldMetadata("I_vWRNTYDYS", "Warranty days", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vABCCODE", "Abc code", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("1", "None"),
						new("2", "A"),
						new("3", "B"),
						new("4", "C")
					}
				},
				new FieldMetadata("I_vUSCATVLS_1", "User category values[1]", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSCATVLS_2", "User category values[2]", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSCATVLS_3", "User category values[3]", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSCATVLS_4", "User category values[4]", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSCATVLS_5", "User category values[5]", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUSCATVLS_6", "User category values[6]", FieldType.String, defaultField: false),
				new FieldMetadata("I_vKPCALHST", "Keep calendar history", FieldType.Boolean, defaultField: false),
				new FieldMetadata("I_vKPERHIST", "Keep period history", FieldType.Boolean, defaultField: false),
				new FieldMetadata("I_vKPTRXHST", "Keep trx history", FieldType.Boolean, defaultField: false),
				new FieldMetadata("I_vKPDSTHST", "Keep distribution history", FieldType.Boolean, defaultField: false),
				new FieldMetadata("I_vIVIVACTNUMST", "Inventory account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVIVOFACTNUMST", "Inventory offset account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVCOGSACTNUMST", "Cost of goods sold account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVSLSACTNUMST", "Sales account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVSLDSACTNUMST", "Markdown account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVSLRNACTNUMST", "Sales return account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVINUSACTNUMST", "In use account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVINSVACTNUMST", "In service account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVDMGACTNUMST", "Damaged account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVVARACTNUMST", "Variance account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vDPSHPACTNUMST", "Drop-ship items account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vPURPVACTNUMST", "Purchase price variance account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vUPPVACTNUMST", "Unrealized purchase price variance account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vIVRETACTNUMST", "Inventory returns account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vASMVRACTNUMST", "Assembly variance account", FieldType.String, defaultField: false),
				new FieldMetadata("I_vKTACCTSR", "Kit cogs account source", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("0", "From component item"),
						new("1", "From kit item")
					}
				},
				new FieldMetadata("I_vPRCHSUOM", "Purchasing u of m", FieldType.String, defaultField: false),
				new FieldMetadata("I_vRevalue_Inventory", "Revalue inventory", FieldType.Boolean, defaultField: false),
				new FieldMetadata("I_vTolerance_Percentage", "Tolerance percentage", FieldType.Single, defaultField: false),
				new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, defaultField: false),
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
				new FieldMetadata("I_vUseQtyOverageTolerance", "Use quantity overage tolerance", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("0", "Do not use"),
						new("1", "Use")
					}
				},
				new FieldMetadata("I_vUseQtyShortageTolerance", "Use quantity shortage tolerance", FieldType.Integer, defaultField: false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new("0", "Do not use"),
						new("1", "Use")
					}
				},
				new FieldMetadata("I_vQtyOverTolerancePercent", "Quantity over tolerance percent", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vQtyShortTolerancePercent", "Quantity short tolerance percent", FieldType.Int16, defaultField: false),
				new FieldMetadata("I_vUseItemClass", "Roll down item class settings", FieldType.Int16, defaultField: false),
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
