/*
 * Describes the create action for a single sales document line and leaves running it to
 * GpBaseAction, which removes "-create" and calls the stored procedure taSopLineIvcInsert.
 * GetFields returns the inputs a caller can set, and each field name is used unchanged as a
 * request data key and so as the procedure parameter name. Enum fields carry ListItems, where the
 * key is the string value a caller sends and the label is display text. Whatever type a field
 * declares (Integer, Decimal, Date, BoolYesNo or Enum), the base action passes its value as a
 * string, so the database does the conversion.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales
{
    /// <summary>
    /// The action name here matches the one in GetActionMetadata. Its "-create" suffix is the only
    /// part GpBaseAction.Run strips, so the text before it must name the procedure to call. The
    /// entity key "rm-sales-line-item" also appears in both places and ties the action to that
    /// entity.
    /// </summary>
    [EntityAction("taSopLineIvcInsert-create", "rm-sales-line-item", false)]
    public class CreateSalesLineAction : GpBaseAction
    {
        /// <summary>
        /// The request is not used, so this metadata is the same for every company and service.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // ActionType.Create classes the action as a create, and "Create sales line" is the
            // display name shown for it.
            return new ActionMetadata("taSopLineIvcInsert-create", "Create sales line", ActionType.Create, "rm-sales-line-item");
        }

        /// <summary>
        /// A new list is built on every call and the request is ignored, so all callers get the
        /// same fields and can change their own copy without affecting others.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Only keys that are present in request.Data become parameters, so fields a caller
            // leaves out are not sent at all, while a field sent as null arrives as an empty
            // string. Enum keys are sent as written: I_vQtyShrtOpt starts at "1" and has no "0"
            // option, I_vUpdateIfExists takes "0", "1" or "2" for create only, update if exists,
            // or create without updating, and I_vIVITMTXB takes "0" to "3". Fields typed
            // BoolYesNo, such as I_vRequesterTrx and I_vKitCompMan, also reach the procedure only
            // as the string the caller supplied.
            return new List<FieldMetadata>()
                {
									new FieldMetadata("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
new FieldMetadata("I_vSOPNUMBE", "SOP number", FieldType.String, false),
new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date, false),
new FieldMetadata("I_vUSERDATE", "User date", FieldType.Date, false),
new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
new FieldMetadata("I_vAutoAssignBin", "Use default bin", FieldType.Integer, false),
new FieldMetadata("I_vUNITPRCE", "Unit price", FieldType.Decimal, false),
new FieldMetadata("I_vXTNDPRCE", "Extended price", FieldType.Decimal, false),
new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Decimal, false),
new FieldMetadata("I_vMRKDNAMT", "Markdown amount", FieldType.Decimal, false),
new FieldMetadata("I_vMRKDNPCT", "Markdown percent", FieldType.Decimal, false),
new FieldMetadata("I_vCOMMNTID", "Comment ID", FieldType.String, false),
new FieldMetadata("I_vCOMMENT_1", "Comment[1]", FieldType.String, false),
new FieldMetadata("I_vCOMMENT_2", "Comment[2]", FieldType.String, false),
new FieldMetadata("I_vCOMMENT_3", "Comment[3]", FieldType.String, false),
new FieldMetadata("I_vCOMMENT_4", "Comment[4]", FieldType.String, false),
new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Decimal, false),
new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.String, false),
new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false),
new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal, false),
new FieldMetadata("I_vQTYONHND", "Qty on hand", FieldType.Decimal, false),
new FieldMetadata("I_vQTYRTRND", "Qty returned", FieldType.Decimal, false),
new FieldMetadata("I_vQTYINUSE", "Qty in use", FieldType.Decimal, false),
new FieldMetadata("I_vQTYINSVC", "Qty in service", FieldType.Decimal, false),
new FieldMetadata("I_vQTYDMGED", "Qty damaged", FieldType.Decimal, false),
new FieldMetadata("I_vNONINVEN", "Non IV", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Inventory item"),
new FieldListItemMetadata("1", "Non-inventoried item"),
	}
},
new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false),
new FieldMetadata("I_vDROPSHIP", "Drop ship", FieldType.Integer, false),
new FieldMetadata("I_vQTYTBAOR", "Qty to back order", FieldType.Decimal, false),
new FieldMetadata("I_vDOCID", "Document ID", FieldType.String, false),
new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String, false),
new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, false),
new FieldMetadata("I_vITMTSHID", "Item tax schedule ID", FieldType.String, false),
new FieldMetadata("I_vIVITMTXB", "IV item taxable", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Default"),
new FieldListItemMetadata("1", "Tax"),
new FieldListItemMetadata("2", "Nontax"),
new FieldListItemMetadata("3", "Based on customer"),
	}
},
new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.String, false),
new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", FieldType.String, false),
new FieldMetadata("I_vShipToName", "Ship to name", FieldType.String, false),
new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.String, false),
new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
new FieldMetadata("I_vCITY", "City", FieldType.String, false),
new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, false),
new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String, false),
new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String, false),
new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.String, false),
new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Do not print"),
new FieldListItemMetadata("1", "Phone 1"),
new FieldListItemMetadata("2", "Phone 2"),
new FieldListItemMetadata("3", "Phone 3"),
new FieldListItemMetadata("4", "Fax"),
	}
},
new FieldMetadata("I_vEXCEPTIONALDEMAND", "Exceptional demand", FieldType.Integer, false),
new FieldMetadata("I_vReqShipDate", "Requested ship date", FieldType.Date, false),
new FieldMetadata("I_vFUFILDAT", "Fulfillment date", FieldType.Date, false),
new FieldMetadata("I_vACTLSHIP", "Actual ship date", FieldType.Date, false),
new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false),
new FieldMetadata("I_vINVINDX", "Inventory index", FieldType.String, false),
new FieldMetadata("I_vCSLSINDX", "Cost of sales index", FieldType.String, false),
new FieldMetadata("I_vSLSINDX", "Sales index", FieldType.String, false),
new FieldMetadata("I_vMKDNINDX", "Markdown index", FieldType.String, false),
new FieldMetadata("I_vRTNSINDX", "Returns index", FieldType.String, false),
new FieldMetadata("I_vINUSINDX", "In use index", FieldType.String, false),
new FieldMetadata("I_vINSRINDX", "In service index", FieldType.String, false),
new FieldMetadata("I_vDMGDINDX", "Damaged index", FieldType.String, false),
new FieldMetadata("I_vAUTOALLOCATESERIAL", "Auto-allocate serial numbers", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Auto"),
new FieldListItemMetadata("1", "Manual"),
new FieldListItemMetadata("2", "Mixed"),
	}
},
new FieldMetadata("I_vAUTOALLOCATELOT", "Autoallocate lot numbers on the fly", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Auto"),
new FieldListItemMetadata("1", "Manual"),
new FieldListItemMetadata("2", "Mixed"),
	}
},
new FieldMetadata("I_vGPSFOINTEGRATIONID", "Gpsfo integration ID", FieldType.String, false),
new FieldMetadata("I_vINTEGRATIONSOURCE", "Integration source", FieldType.Integer, false),
new FieldMetadata("I_vINTEGRATIONID", "Integration ID", FieldType.String, false),
new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.BoolYesNo, false),
new FieldMetadata("I_vQTYCANCE", "Qty canceled", FieldType.Decimal, false),
new FieldMetadata("I_vQTYFULFI", "Qty fulfilled", FieldType.Decimal, false),
new FieldMetadata("I_vALLOCATE", "Allocates quantities", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Use DOCID default"),
new FieldListItemMetadata("1", "Allocate quantities"),
	}
},
new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Create only"),
new FieldListItemMetadata("1", "Update if exists"),
new FieldListItemMetadata("2", "Create, do not update"),
	}
},
new FieldMetadata("I_vRecreateDist", "Recreate distributions", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Do not re-create"),
new FieldListItemMetadata("1", "Re-create distributions"),
	}
},
new FieldMetadata("I_vQUOTEQTYTOINV", "Quote quantity to invoice", FieldType.Decimal, false),
new FieldMetadata("I_vTOTALQTY", "Total line quantity", FieldType.Decimal, false),
new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.String, false),
new FieldMetadata("I_vKitCompMan", "Manually passing kit components", FieldType.BoolYesNo, false),
new FieldMetadata("I_vDEFPRICING", "Default pricing", FieldType.Integer, false),
new FieldMetadata("I_vDEFEXTPRICE", "Default extended price", FieldType.Integer, false),
new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, false),
new FieldMetadata("I_vIncludePromo", "Include extended pricing promotions", FieldType.Integer, false),
new FieldMetadata("I_vCKCreditLimit", "Check credit limit at line level", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("0", "Do not check credit limit"),
new FieldListItemMetadata("1", "Check limit"),
	}
},
new FieldMetadata("I_vQtyShrtOpt", "Quantity shortage option", FieldType.Enum, false)
{
	ListItems = new List<FieldListItemMetadata>()
	{
		new FieldListItemMetadata("1", "Sell balance"),
new FieldListItemMetadata("2", "Override shortage"),
new FieldListItemMetadata("3", "Back order all"),
new FieldListItemMetadata("4", "Back order balance"),
new FieldListItemMetadata("5", "Cancel all"),
new FieldListItemMetadata("6", "Cancel balance"),
	}
},
new FieldMetadata("I_vRECREATETAXES", "Recreate taxes", FieldType.Integer, false),
new FieldMetadata("I_vRECREATECOMM", "Recreate commissions", FieldType.Integer, false),
new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
                };
        }
    }
}
