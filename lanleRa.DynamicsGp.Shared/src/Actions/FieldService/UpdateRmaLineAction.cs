/*
 * Describes an update action for RMA lines on the Dynamics GP side of the connector. The
 * EntityAction attribute registers the class, and it answers two metadata queries: one names the
 * action and the other lists the fields a caller may send. Neither method reads its request or
 * touches GP data. Both build fixed objects, so every call gives the same result. Each field entry
 * pairs an I_v parameter name with a label and a FieldType, and the two list-typed entries also
 * carry their allowed values.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The attribute and GetActionMetadata carry the same action ID, taFSRMALine-update, and the
    /// same entity key, srv-rma-line. The serial action beside this class uses that entity key too.
    /// If the ID string changes in one place and not the other, the registration and the reported
    /// metadata will name different actions, so change them together.
    /// </summary>
    [EntityAction("taFSRMALine-update", "srv-rma-line", false)]
    public class UpdateRmaLineAction : GpBaseAction
    {
        /// <summary>
        /// The body has no await, so it runs synchronously and returns a task that is already
        /// complete. The request argument is never read, so the result is the same for any caller.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The first and last arguments repeat the attribute's action ID and entity key. The
            // second is the readable name for the action, and ActionType.Update classes it as an
            // update rather than a create or a read.
            return new ActionMetadata("taFSRMALine-update", "Update rma line", ActionType.Update, "srv-rma-line");
        }

        /// <summary>
        /// Like GetActionMetadata, this has no await and ignores the request. The collection
        /// expression builds a new List on every call, so a caller can change or reorder the result
        /// without affecting later calls. Entries come back in the order they are written below.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Every entry passes false as its fourth argument, so no field differs from another on
            // that flag. Time-of-day fields such as I_vENTTME, I_vETATME, I_vCommit_Time and
            // I_vCOMPTME are typed FieldType.Date, like their date partners, so they are described
            // as date values rather than strings. I_vLNSEQNBR is Decimal, while the other sequence
            // fields (I_vEQPLINE, I_vLNITMSEQ, I_vCMPNTSEQ, I_vSOP_Line_Item_Sequence) are
            // Integer. Price and quantity fields are Decimal, and the yes/no flags such as
            // I_vCUSTOWN and I_vFACTSEAL are Boolean. In each FieldListItemMetadata the first
            // argument is the value and the second is its label. For example, choosing Service
            // Call for I_vRETORIG gives "2". I_vUpdateIfExists takes "0" for create only, "1" for
            // update if exists and "2" for create, do not update. Its items are built with new
            // List while I_vRETORIG uses a collection expression, but both yield a
            // List<FieldListItemMetadata>.
            return [
                new FieldMetadata("I_vReturn_Record_Type", "RMA record type", FieldType.Integer, false),
                new FieldMetadata("I_vRETDOCID", "Return document ID", FieldType.String, false),
                new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal, false),
                new FieldMetadata("I_vRETTYPE", "Return type", FieldType.String, false),
                new FieldMetadata("I_vRETSTAT", "RMA status code", FieldType.String, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
                new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false),
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
                new FieldMetadata("I_vSVC_Ready_To_Close", "Line is ready for closing", FieldType.Boolean, false),
                new FieldMetadata("I_vSVC_RMA_Reason_Code", "RMA reason code", FieldType.String, false),
                new FieldMetadata("I_vNOTETXT", "Notes field", FieldType.String, false),
                new FieldMetadata("I_vRETORIG", "Return origin", FieldType.List, false){
                ListItems = [
                    new FieldListItemMetadata("1", "None"),
                        new FieldListItemMetadata("2", "Service Call"),
                        new FieldListItemMetadata("3", "SOP")
                ] },
                new FieldMetadata("I_vRETREF", "Return reference document number", FieldType.String, false),
                new FieldMetadata("I_vEQPLINE", "Equipment sequence line", FieldType.Integer, false),
                new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false),
                new FieldMetadata("I_vSVC_RMA_From_Service", "RMA was created from service call", FieldType.Boolean, false),
                new FieldMetadata("I_vCMPNTSEQ", "Component sequence", FieldType.Integer, false),
                new FieldMetadata("I_vSOP_Line_Item_Sequence", "SOP line sequence", FieldType.Integer, false),
                new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.Date, false),
                new FieldMetadata("I_vENTTME", "Time the RMA was entered", FieldType.Date, false),
                new FieldMetadata("I_vETADTE", "Expected arrival date", FieldType.Date, false),
                new FieldMetadata("I_vETATME", "Expected arrival time", FieldType.Date, false),
                new FieldMetadata("I_vCommit_Date", "Commit date for the RMA", FieldType.Date, false),
                new FieldMetadata("I_vCommit_Time", "Commit time for the RMA", FieldType.Date, false),
                new FieldMetadata("I_vRETUDATE", "Return date", FieldType.Date, false),
                new FieldMetadata("I_vReturn_Time", "Return received time", FieldType.Date, false),
                new FieldMetadata("I_vCOMPDTE", "Date the RMA was closed", FieldType.Date, false),
                new FieldMetadata("I_vCOMPTME", "Time the RMA was closed", FieldType.Date, false),
                new FieldMetadata("I_vPRMDATE", "Promised date", FieldType.Date, false),
                new FieldMetadata("I_vUSERID", "User ID", FieldType.String, false),
                new FieldMetadata("I_vOFFID", "Service office", FieldType.String, false),
                new FieldMetadata("I_vRTRNNAME", "Return address name", FieldType.String, false),
                new FieldMetadata("I_vRETADDR1", "Return address line 1", FieldType.String, false),
                new FieldMetadata("I_vRETADDR2", "Return address line 2", FieldType.String, false),
                new FieldMetadata("I_vRETADDR3", "Return address line 2", FieldType.String, false),
                new FieldMetadata("I_vRTRNCITY", "Return address city", FieldType.String, false),
                new FieldMetadata("I_vSVC_Return_State", "Return state code", FieldType.String, false),
                new FieldMetadata("I_vRTRNZIP", "Return address zip code", FieldType.String, false),
                new FieldMetadata("I_vReturn_Country", "Return country", FieldType.String, false),
                new FieldMetadata("I_vCUSTNAME", "Customer name", FieldType.String, false),
                new FieldMetadata("I_vCONTACT", "Contact", FieldType.String, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("I_vCITY", "City", FieldType.String, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("I_vCSTPONBR", "Customer PO number", FieldType.String, false),
                new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Decimal, false),
                new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, false),
                new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Decimal, false),
                new FieldMetadata("I_vUNITPRCE", "Unit price", FieldType.Decimal, false),
                new FieldMetadata("I_vXTNDPRCE", "Extended price", FieldType.Decimal, false),
                new FieldMetadata("I_vCUSTOWN", "Item was owned by customer", FieldType.Boolean, false),
                new FieldMetadata("I_vFACTSEAL", "Item was factory sealed", FieldType.Boolean, false),
                new FieldMetadata("I_vFlat_Rate_Repair_Price", "Flat rate repair price", FieldType.Decimal, false),
                new FieldMetadata("I_vRepair_Price", "Repair price", FieldType.Decimal, false),
                new FieldMetadata("I_vNTE_Price", "Not to exceed price", FieldType.Decimal, false),
                new FieldMetadata("I_vRepair_Cost", "Repair cost", FieldType.Decimal, false),
                new FieldMetadata("I_vBill_of_Lading", "Bill of lading", FieldType.String, false),
                new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("I_vLocation_Code_Replacemen", "Replacement location code", FieldType.String, false),
                new FieldMetadata("I_vReplace_Item_Number", "Replacement item number", FieldType.String, false),
                new FieldMetadata("I_vReplace_U_Of_M", "Replacement unit of measure", FieldType.String, false),
                new FieldMetadata("I_vReplace_Price_Level", "Replacement price level", FieldType.String, false),
                new FieldMetadata("I_vReplace_QTY", "Replacement quantity", FieldType.Decimal, false),
                new FieldMetadata("I_vReplace_Cost", "Replacement unit cost", FieldType.Decimal, false),
                new FieldMetadata("I_vReplace_Price", "Replacement unit price", FieldType.Decimal, false),
                new FieldMetadata("I_vItem_Number_Invoice", "Invoice item number", FieldType.String, false),
                new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String, false),
                new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEF03", "User defined 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEF04", "User defined 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEF05", "User defined 5", FieldType.String, false),
                new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("I_vReturn_Item_Number", "Returned item number", FieldType.String, false),
                new FieldMetadata("I_vReturn_Item_Description", "Returned item description", FieldType.String, false),
                new FieldMetadata("I_vReturn_Location_Code", "Return location code", FieldType.String, false),
                new FieldMetadata("I_vReturn_QTY", "Quantity of item that was returned", FieldType.Decimal, false),
                new FieldMetadata("I_vReturn_U_Of_M", "Return unit of measure", FieldType.String, false),
                new FieldMetadata("I_vRETCOST", "Return unit cost", FieldType.Decimal, false),
                new FieldMetadata("I_vSVC_Return_Price_Level", "Return price level", FieldType.String, false),
                new FieldMetadata("I_vSVC_Return_Price", "Return unit price", FieldType.Decimal, false),
                new FieldMetadata("I_vSVC_Extended_Return_Pric", "Return extended price", FieldType.Decimal, false),
                new FieldMetadata("I_vSVC_FO_ID", "Front office integration ID", FieldType.String, false),
                new FieldMetadata("I_vSVC_SCM_Complete", "Scm is complete", FieldType.Boolean, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    }
                },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
            ];
        }
    }
}
