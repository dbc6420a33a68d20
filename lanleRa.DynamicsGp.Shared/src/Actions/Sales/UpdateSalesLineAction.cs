using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Describes the fields used to update a line on an existing SOP transaction.
/// </summary>
[EntityAction("taSopLineIvcInsert-update", "rm-sales-line-item", false)]
public class UpdateSalesLineAction : GpBaseAction
{
    /// <summary>
    /// GetActionMetadata has no await, so it runs synchronously and returns an already completed
    /// task; the request argument is not read.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The action id and entity key here must match the EntityAction attribute on the class, or
        // routing and metadata will describe different actions.
        return new ActionMetadata("taSopLineIvcInsert-update", "Update sales line", ActionType.Update, "rm-sales-line-item");
    }

    /// <summary>
    /// Builds a fresh list on every call, so callers may modify the result without affecting later
    /// calls; the request argument is not read.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Fields are added in a fixed order and every one is registered as not required (the final
        // false), so a caller may send any subset.
        var fields = new List<FieldMetadata>();

        // The next three fields, together with the line item sequence further down, are what pick
        // out the existing line to change.
        fields.Add(new FieldMetadata("I_vSOPTYPE", "SOP type", FieldType.Integer, false));                 //-- SOP Transaction type
        fields.Add(new FieldMetadata("I_vSOPNUMBE", "SOP number", FieldType.String, false));               //-- The number that will be used for the order if you use this stored procedure to increase the invoice quantity
        fields.Add(new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false));          //-- The customer that will be used to increase the invoice quantity. You can also use the site ID value
        fields.Add(new FieldMetadata("I_vDOCDATE", "Document date", FieldType.DateTime, false));            //-- Document date
        fields.Add(new FieldMetadata("I_vUSERDATE", "User date", FieldType.DateTime, false));        //-- User date
        fields.Add(new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false));             //-- Location to use for the item specified if you want to update the invoice quantity. Location defaults will apply if you do not pass this parameter.
        fields.Add(new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false));               //-- The item that you want to update the quantity for.
        // Declared as a plain integer with no option list, so no allowed values are offered to the
        // user for this flag.
        fields.Add(new FieldMetadata("I_vAutoAssignBin", "Use default bin", FieldType.Integer, false));     //-- Flags to indicate if you want the SOP Line Insert to automatically assign a bin based on the bin defaults (USA). This field is ignored for two-step SOP posting (GB/EURO).
        fields.Add(new FieldMetadata("I_vUNITPRCE", "Unit price", FieldType.Decimal, false));               //-- New unit price for the line item
        fields.Add(new FieldMetadata("I_vXTNDPRCE", "Extended price", FieldType.Decimal, false));           //-- New extended price for the line item
        // The quantity either replaces the line quantity or is the old quantity to increase on the
        // invoice, as the trailing comment says; the field itself does not say which.
        fields.Add(new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Decimal, false));                      //-- THE NEW QUANTITY for the line item, or the old quantity to increase on the invoice
        fields.Add(new FieldMetadata("I_vMRKDNAMT", "Markdown amount", FieldType.Decimal, false));          //-- Markdown amount
        fields.Add(new FieldMetadata("I_vMRKDNPCT", "Markdown percent", FieldType.Decimal, false));         //-- Markdown percentage
        fields.Add(new FieldMetadata("I_vCOMMNTID", "Comment ID", FieldType.String, false));                //-- The Item Comment ID on the item for which a comment will be created on this sales document
        fields.Add(new FieldMetadata("I_vCOMMENT_1", "Comment[1]", FieldType.String, false));               //-- Comment for specified item
        fields.Add(new FieldMetadata("I_vCOMMENT_2", "Comment[2]", FieldType.String, false));               //-- Comment for specified item
        fields.Add(new FieldMetadata("I_vCOMMENT_3", "Comment[3]", FieldType.String, false));               //-- Comment for specified item
        fields.Add(new FieldMetadata("I_vCOMMENT_4", "Comment[4]", FieldType.String, false));               //-- Comment for specified item
        fields.Add(new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Decimal, false));                //-- The cost for the item
        // Empty string is the expected value when no user defined price level is wanted, as the
        // trailing comment notes.
        fields.Add(new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.String, false));                //-- To pass a User Defined Price Level (flat pricing only, not with quantity breaks). Otherwise, pass empty string.
        // Empty string is the expected value for inventory items; a description only applies to
        // non-inventory lines.
        fields.Add(new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false));          //-- To pass a description at SOP Line Level in the case of non-inventory items. Otherwise, pass empty string.
        fields.Add(new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal, false));                //-- Tax amount for the line the function is creating.
        fields.Add(new FieldMetadata("I_vQTYONHND", "Qty on hand", FieldType.Decimal, false));              //-- How many should be removed from qty on hand for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYRTRND", "Qty returned", FieldType.Decimal, false));             //-- How many should be removed from qty on return for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYINUSE", "Qty in use", FieldType.Decimal, false));               //-- How many should be removed from qty in use for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYINSVC", "Qty in service", FieldType.Decimal, false));           //-- How many should be removed from qty in service for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYDMGED", "Qty damaged", FieldType.Decimal, false));              //-- How many should be removed from qty damaged for the item and inventory location
        // BooleanInteger with an option list limits input to the listed codes; here 0 and 1 only.
        fields.Add(new FieldMetadata("I_vNONINVEN", "Non IV", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Inventory item"), new FieldListItemMetadata("1", "Non-inventoried item") } });          //-- Flags for the non-inventory item.
        // Identifies which line on the document is updated; with the document type and number it
        // selects one line.
        fields.Add(new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false));//-- The Line Item Sequence for the line being updated
        fields.Add(new FieldMetadata("I_vDROPSHIP", "Drop ship", FieldType.Integer, false));         //-- Drop ship flag value
        fields.Add(new FieldMetadata("I_vQTYTBAOR", "Qty to back order", FieldType.Decimal, false)); //-- Qty to back order
        fields.Add(new FieldMetadata("I_vDOCID", "Document ID", FieldType.String, false));                  //-- Document ID
        fields.Add(new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String, false));    //-- Sales Territory ID
        fields.Add(new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, false));     //-- Salesperson ID
        fields.Add(new FieldMetadata("I_vITMTSHID", "Item tax schedule ID", FieldType.String, false)); //-- Item tax schedule ID
        // Although typed BooleanInteger, this field offers four codes, 0 to 3, so it is not
        // limited to two values.
        fields.Add(new FieldMetadata("I_vIVITMTXB", "IV item taxable", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Default"), new FieldListItemMetadata("1", "Tax"), new FieldListItemMetadata("2", "Nontax"), new FieldListItemMetadata("3", "Based on customer") } });//-- Item Taxable Flag
        fields.Add(new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.String, false));   //-- Tax Schedule ID
        fields.Add(new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", FieldType.String, false)); //-- Primary ship address code
        fields.Add(new FieldMetadata("I_vShipToName", "Ship to name", FieldType.String, false));    //-- ShipToName
        fields.Add(new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.String, false));    //-- ContactPerson
        fields.Add(new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false));          //-- Address1
        fields.Add(new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false));          //-- Address2
        fields.Add(new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false));          //-- Address3
        fields.Add(new FieldMetadata("I_vCITY", "City", FieldType.String, false));                   //-- City
        fields.Add(new FieldMetadata("I_vSTATE", "State", FieldType.String, false));                 //-- State
        fields.Add(new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false));            //-- ZipCode
        fields.Add(new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false));             //-- Country
        fields.Add(new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, false));              //-- Phone1
        fields.Add(new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String, false));              //-- Phone2
        fields.Add(new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String, false));              //-- Phone3
        fields.Add(new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.String, false));         //-- FaxNumber
        // Five codes, 0 to 4, choose which phone number prints, with 0 meaning none.
        fields.Add(new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Do not print"), new FieldListItemMetadata("1", "Phone 1"), new FieldListItemMetadata("2", "Phone 2"), new FieldListItemMetadata("3", "Phone 3"), new FieldListItemMetadata("4", "Fax") } }); //-- Print Phone Number GB
        fields.Add(new FieldMetadata("I_vEXCEPTIONALDEMAND", "Exceptional demand", FieldType.Integer, false)); //-- Exceptional Demand
        fields.Add(new FieldMetadata("I_vReqShipDate", "Requested ship date", FieldType.DateTime, false)); //-- ReqShipDate
        fields.Add(new FieldMetadata("I_vFUFILDAT", "Fulfillment date", FieldType.DateTime, false)); //-- FUFILDAT
        fields.Add(new FieldMetadata("I_vACTLSHIP", "Actual ship date", FieldType.DateTime, false)); //-- ACTLSHIP
        fields.Add(new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false));    //-- SHIPMTHD
        fields.Add(new FieldMetadata("I_vINVINDX", "Inventory index", FieldType.String, false));     //-- INVINDX
        fields.Add(new FieldMetadata("I_vCSLSINDX", "Cost of sales index", FieldType.String, false)); //-- CSLSINDX
        fields.Add(new FieldMetadata("I_vSLSINDX", "Sales index", FieldType.String, false));         //-- SLSINDX
        fields.Add(new FieldMetadata("I_vMKDNINDX", "Markdown index", FieldType.String, false));     //-- MKDNINDX
        fields.Add(new FieldMetadata("I_vRTNSINDX", "Returns index", FieldType.String, false));      //-- RTNSINDX
        fields.Add(new FieldMetadata("I_vINUSINDX", "In use index", FieldType.String, false));       //-- INUSINDX
        fields.Add(new FieldMetadata("I_vINSRINDX", "In service index", FieldType.String, false));   //-- INSRINDX
        fields.Add(new FieldMetadata("I_vDMGDINDX", "Damaged index", FieldType.String, false));      //-- DMGDINDX
        // Serial and lot allocation share the same three codes: 0 Auto, 1 Manual, 2 Mixed.
        fields.Add(new FieldMetadata("I_vAUTOALLOCATESERIAL", "Auto-allocate serial numbers", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Auto"), new FieldListItemMetadata("1", "Manual"), new FieldListItemMetadata("2", "Mixed") } });//-- Auto-allocate serial numbers flag. Used if there are serial numbers available.
        fields.Add(new FieldMetadata("I_vAUTOALLOCATELOT", "Autoallocate lot numbers on the fly", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Auto"), new FieldListItemMetadata("1", "Manual"), new FieldListItemMetadata("2", "Mixed") } });//-- Auto-allocate lot numbers flag. Used if lot numbers come into this procedure after sales document insertion of sales line item has already occurred
        fields.Add(new FieldMetadata("I_vGPSFOINTEGRATIONID", "Gpsfo integration ID", FieldType.String, false)); //-- GPSFO Integration ID - added in GP2013 R2
        fields.Add(new FieldMetadata("I_vINTEGRATIONSOURCE", "Integration source", FieldType.Integer, false)); //-- Integration Source - added in GP2013 R2
        fields.Add(new FieldMetadata("I_vINTEGRATIONID", "Integration ID", FieldType.String, false)); //-- Integration ID - added in GP2013 R2
        // FieldType.Unknown gives no data type to the user, so the value is passed on as received.
        fields.Add(new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Unknown, false)); //-- Added in GP2013 R2
        fields.Add(new FieldMetadata("I_vQTYCANCE", "Qty canceled", FieldType.Decimal, false));      //-- Added in GP Fall 2014 Release
        fields.Add(new FieldMetadata("I_vQTYFULFI", "Qty fulfilled", FieldType.Decimal, false));      //-- Added in GP Fall 2014 Release - Qty Fulfilled
        // Code 0 defers to the allocate setting on the document ID rather than meaning "do not
        // allocate".
        fields.Add(new FieldMetadata("I_vALLOCATE", "Allocates quantities", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Use DOCID default"), new FieldListItemMetadata("1", "Allocate quantities") } });//-- Added in GP Spring 2016 Release - Allocates quantities according to Allocate checkbox on DOCID
        // For an update action, code 1 is the one that changes an existing line; codes 0 and 2
        // create only.
        fields.Add(new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Create only"), new FieldListItemMetadata("1", "Update if exists"), new FieldListItemMetadata("2", "Create, do not update") } });//-- Added in GP Fall 2015 Release
        fields.Add(new FieldMetadata("I_vRecreateDist", "Recreate distributions", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Do not re-create"), new FieldListItemMetadata("1", "Re-create distributions") } });//-- Added in GP Fall 2015 Release
        fields.Add(new FieldMetadata("I_vQUOTEQTYTOINV", "Quote quantity to invoice", FieldType.Decimal, false));//-- Added in GP 2017
        fields.Add(new FieldMetadata("I_vTOTALQTY", "Total line quantity", FieldType.Decimal, false));//-- Added in GP 2018
        fields.Add(new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.String, false));//-- Added in GP 2018
        // Typed Unknown like the requester transaction field, so no type is offered for this
        // value.
        fields.Add(new FieldMetadata("I_vKitCompMan", "Manually passing kit components", FieldType.Unknown, false));//-- Added in GP 2018
        fields.Add(new FieldMetadata("I_vDEFPRICING", "Default pricing", FieldType.Integer, false));//-- Added in GP 2018
        fields.Add(new FieldMetadata("I_vDEFEXTPRICE", "Default extended price", FieldType.Integer, false));//-- Added in GP 2018
        // Marked in its trailing comment as required for multicurrency, yet registered as optional
        // like every other field here.
        fields.Add(new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false));//-- Added in GP 2018 - required for MC Subscription
        fields.Add(new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, false));//-- Added in GP 2018
        fields.Add(new FieldMetadata("I_vIncludePromo", "Include extended pricing promotions", FieldType.Integer, false));//-- Added in GP2020 R1
        fields.Add(new FieldMetadata("I_vCKCreditLimit", "Check credit limit at line level", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Do not check credit limit"), new FieldListItemMetadata("1", "Check limit") } });//-- Added in GP2020 R1
        // This list starts at 1, not 0; there is no code for a default choice.
        fields.Add(new FieldMetadata("I_vQtyShrtOpt", "Quantity shortage option", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("1", "Sell balance"), new FieldListItemMetadata("2", "Override shortage"), new FieldListItemMetadata("3", "Back order all"), new FieldListItemMetadata("4", "Back order balance"), new FieldListItemMetadata("5", "Cancel all"), new FieldListItemMetadata("6", "Cancel balance") } });//-- Added in GP2020 R1
        fields.Add(new FieldMetadata("I_vRECREATETAXES", "Recreate taxes", FieldType.Integer, false));//-- Added in GP2020 R2
        fields.Add(new FieldMetadata("I_vRECREATECOMM", "Recreate commissions", FieldType.Integer, false));//-- Added in GP2020 R2
        fields.Add(new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false));     //-- User-defined field 1
        fields.Add(new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false));     //-- User-defined field 2
        fields.Add(new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false));     //-- User-defined field 3
        fields.Add(new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false));     //-- User-defined field 4
        // The five user-defined fields close the list and are free text.
        fields.Add(new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false));     //-- User-defined field 5

        return fields;
    }
}
