using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json;
using ActionMetadata = lanleRa.Microservice.Shared.Response.ActionMetadata;
using ActionType = lanleRa.Microservice.Shared.Enums.ActionType;
using FieldMetadata = lanleRa.Microservice.Shared.Response.FieldMetadata;
using FieldDataType = lanleRa.Microservice.Shared.Enums.FieldType;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// RTV line create for field service.
/// </summary>
[EntityAction("taFSRTVLine-create", "srv-rtv-line")]
public class CreateRtvLineAction : GpBaseAction
{
    /// <summary>
    /// Gets the create metadata.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns>Task&lt;ActionMetadata&gt;.</returns>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The identifier and entity given here must stay identical to the values in the
        // EntityAction attribute on this class, because both describe the same operation. If one
        // is changed alone, the reported metadata no longer names the action it is attached to.
        // The display name is the only value that differs from the attribute.
        return new ActionMetadata("taFSRTVLine-create", "Create rtv line", ActionType.Create, "srv-rtv-line");
    }

    /// <summary>
    /// Get the fields for create RTV line.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns>List&lt;FieldMetadata&gt;.</returns>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry's first argument is the input field name sent on as given, with its casing
        // and prefix kept exactly. The second argument is the label shown to users, and the third
        // is the data type. Every entry passes false for the last argument, the same as the lot
        // and serial actions. Each date and its time of day are separate fields, and the time
        // fields are also typed Date. For example, the promised date and the promised time are two
        // inputs, so a caller that fills only the date leaves the time empty. The update mode list
        // offers "0" Create only, "1" Update if exists and "2" Create, do not update, and callers
        // send the key, not the label. This line action has two user-defined groups: USERDEF1,
        // USERDEF2 and USRDEF03 to USRDEF05, plus USRDEFND1 to USRDEFND5. These are separate
        // fields and must not be merged. The price and cost pairs for part, labor, expense and
        // travel are all typed Number, and the currency ID sits beside them as a String.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vRTV_Number", "RTV number", FieldDataType.String, false),
            new FieldMetadata("I_vRTV_Line", "Sequence number for the line", FieldDataType.Number, false),
            new FieldMetadata("I_vRTV_Type", "RTV type", FieldDataType.String, false),
            new FieldMetadata("I_vVRMA_Document_ID", "Vendor's RMA document number", FieldDataType.String, false),
            new FieldMetadata("I_vRETDOCID", "Return document ID", FieldDataType.String, false),
            new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldDataType.Number, false),
            new FieldMetadata("I_vSVC_Process_SEQ_Number", "Service process sequence number", FieldDataType.Number, false),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldDataType.String, false),
            new FieldMetadata("I_vREFRENCE", "Reference", FieldDataType.String, false),
            new FieldMetadata("I_vReference2", "Additional reference information", FieldDataType.String, false),
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldDataType.String, false),
            new FieldMetadata("I_vITEMDESC", "Item description", FieldDataType.String, false),
            new FieldMetadata("I_vQUANTITY", "Qty", FieldDataType.Number, false),
            new FieldMetadata("I_vUOFM", "Unit of measure", FieldDataType.String, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldDataType.String, false),
            new FieldMetadata("I_vADRSCODE", "Address code", FieldDataType.String, false),
            new FieldMetadata("I_vShip_Address_Name", "Ship-to contact name", FieldDataType.String, false),
            new FieldMetadata("I_vShip_Address_1", "Ship to address line 1", FieldDataType.String, false),
            new FieldMetadata("I_vShip_Address_2", "Ship to address line 2", FieldDataType.String, false),
            new FieldMetadata("I_vShip_Address_3", "Ship to address line 3", FieldDataType.String, false),
            new FieldMetadata("I_vShip_City", "Ship-to city", FieldDataType.String, false),
            new FieldMetadata("I_vShip_State", "State of vendor's ship to address", FieldDataType.String, false),
            new FieldMetadata("I_vZIPCODE", "Zip code", FieldDataType.String, false),
            new FieldMetadata("I_vShip_Country", "Ship-to country", FieldDataType.String, false),
            new FieldMetadata("I_vVNDITNUM", "Vendor item number", FieldDataType.String, false),
            new FieldMetadata("I_vReturn_Item_Number", "Returned item number", FieldDataType.String, false),
            new FieldMetadata("I_vOFFID", "Service office", FieldDataType.String, false),
            new FieldMetadata("I_vLOCCODEB", "Ship-from location code", FieldDataType.String, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldDataType.String, false),

            new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldDataType.Date, false),
            new FieldMetadata("I_vENTTME", "Time the RMA was entered", FieldDataType.Date, false),
            new FieldMetadata("I_vPRMDATE", "Promised date", FieldDataType.Date, false),
            new FieldMetadata("I_vPromised_Time", "Time the RTV line was promised", FieldDataType.Date, false),
            new FieldMetadata("I_vShipped_Date", "Date the equipment was shipped", FieldDataType.Date, false),
            new FieldMetadata("I_vShipped_Time", "Time the RTV line was shipped", FieldDataType.Date, false),
            new FieldMetadata("I_vReceiptdate", "Date the RTV line was received", FieldDataType.Date, false),
            new FieldMetadata("I_vReceipt_Time", "Time the RTV line was received", FieldDataType.Date, false),
            new FieldMetadata("I_vCOMPDTE", "Date the RMA was closed", FieldDataType.Date, false),
            new FieldMetadata("I_vCOMPTME", "Time the RMA was closed", FieldDataType.Date, false),
            new FieldMetadata("I_vBill_of_Lading_Out", "Outbound bill of lading", FieldDataType.String, false),
            new FieldMetadata("I_vShipping_Method_Out", "Outbound shipping method", FieldDataType.String, false),
            new FieldMetadata("I_vBill_of_Lading", "Bill of lading", FieldDataType.String, false),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldDataType.String, false),
            new FieldMetadata("I_vTracking_Number", "Shipment tracking number", FieldDataType.String, false),
            new FieldMetadata("I_vNOTETXT", "Notes field", FieldDataType.String, false),
            new FieldMetadata("I_vCUSTOWN", "Item was owned by customer", FieldDataType.Boolean, false),
            new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldDataType.String, false),
            new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldDataType.String, false),
            new FieldMetadata("I_vUSRDEF03", "User defined 3", FieldDataType.String, false),
            new FieldMetadata("I_vUSRDEF04", "User defined 4", FieldDataType.String, false),
            new FieldMetadata("I_vUSRDEF05", "User defined 5", FieldDataType.String, false),
            new FieldMetadata("I_vPart_Price", "Unit price", FieldDataType.Number, false),
            new FieldMetadata("I_vPart_Cost", "Unit cost", FieldDataType.Number, false),
            new FieldMetadata("I_vLabor_Price", "Labor price", FieldDataType.Number, false),
            new FieldMetadata("I_vLabor_Cost", "Labor cost", FieldDataType.Number, false),
            new FieldMetadata("I_vExpense_Price", "Expense price", FieldDataType.Number, false),
            new FieldMetadata("I_vExpense_Cost", "Expense cost", FieldDataType.Number, false),
            new FieldMetadata("I_vTravel_Price", "Travel price", FieldDataType.Number, false),
            new FieldMetadata("I_vTravel_Cost", "Travel cost", FieldDataType.Number, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldDataType.String, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldDataType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldDataType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldDataType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldDataType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldDataType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldDataType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldDataType.String, false)
        };
    }

}
