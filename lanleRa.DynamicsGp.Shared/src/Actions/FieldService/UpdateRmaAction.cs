/*
 * Describes a write action on the srv-rma entity through two metadata overrides of GpBaseAction,
 * built the same way as the equipment reading action. GetActionMetadata gives the action key,
 * label, kind and entity. GetFields lists the RMA inputs a caller can fill: document identity and
 * origin, status and type, date and time pairs, a return address block, customer and contact
 * address, shipping and billing details, reason and currency codes, and user-defined strings.
 * Three of the fields offer a fixed list of choices with string codes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// The key and entity strings in this attribute are repeated word for word in GetActionMetadata, so
/// a rename has to change both places.
/// </summary>
[EntityAction("taFSRMAMaster-update", "srv-rma")]
public class UpdateRmaAction : GpBaseAction
{
  /// <summary>
  /// Marked async but awaits nothing, so it runs synchronously and returns an already completed
  /// task.
  /// </summary>
  public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
  {
    // ActionType.Write marks this as an action that changes data, and the last argument repeats
    // the entity from the class attribute.
    return new ActionMetadata("taFSRMAMaster-update", "Update rma", ActionType.Write, "srv-rma");
  }

  /// <summary>
  /// Returns the same fixed set of fields for any request, and finishes synchronously like
  /// GetActionMetadata.
  /// </summary>
  public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
  {
    // A new list is built on every call, so a caller can change it without affecting later calls.
    // Every field passes false as its last constructor argument. Each date and its time are
    // separate fields, and both are typed FieldType.Date, for example I_vENTDTE and I_vENTTME. The
    // choice lists use string codes: return origin runs from "1" for None to "3" for SOP, while
    // the vendor hold check and update-if-exists lists start at "0". There are two address blocks,
    // I_vRTRN and I_vRET fields for the return and customer fields for the contact, plus a
    // separate bill-to customer and address code. The closing update-if-exists, requester
    // transaction and I_vUSRDEFND1 to 5 fields match those of the equipment reading action.
    return new List<FieldMetadata>
      {
        new FieldMetadata("I_vReturn_Record_Type","RMA record type", FieldType.Decimal, false),
        new FieldMetadata("I_vRETDOCID","Return document ID", FieldType.String, false),
        new FieldMetadata("I_vRETORIG","Return origin", FieldType.List, false)
        {
          ListItems = new List<FieldListItemMetadata>
          {
            new FieldListItemMetadata("1", "None"),
            new FieldListItemMetadata("2", "Service Call"),
            new FieldListItemMetadata("3", "SOP")
          }
        },
        new FieldMetadata("I_vRETREF","Return reference document number", FieldType.String, false),
        new FieldMetadata("I_vRETSTAT","RMA status code", FieldType.String, false),
        new FieldMetadata("I_vRETTYPE","Return type", FieldType.String, false),
        new FieldMetadata("I_vENTDTE","Date the RMA was entered", FieldType.Date, false),
        new FieldMetadata("I_vENTTME","Time the RMA was entered", FieldType.Date, false),
        new FieldMetadata("I_vETADTE","Expected arrival date", FieldType.Date, false),
        new FieldMetadata("I_vETATME","Expected arrival time", FieldType.Date, false),
        new FieldMetadata("I_vCommit_Date","Commit date for the RMA", FieldType.Date, false),
        new FieldMetadata("I_vCommit_Time","Commit time for the RMA", FieldType.Date, false),
        new FieldMetadata("I_vRETUDATE","Return date", FieldType.Date, false),
        new FieldMetadata("I_vReturn_Time","Return received time", FieldType.Date, false),
        new FieldMetadata("I_vCOMPDTE","Date the RMA was closed", FieldType.Date, false),
        new FieldMetadata("I_vCOMPTME","Time the RMA was closed", FieldType.Date, false),
        new FieldMetadata("I_vUSERID","User ID", FieldType.String, false),
        new FieldMetadata("I_vOFFID","Service office", FieldType.String, false),
        new FieldMetadata("I_vLOCNCODE","Location code", FieldType.String, false),
        new FieldMetadata("I_vRTRNNAME","Return address name", FieldType.String, false),
        new FieldMetadata("I_vRETADDR1","Return address line 1", FieldType.String, false),
        new FieldMetadata("I_vRETADDR2","Return address line 2", FieldType.String, false),
        new FieldMetadata("I_vRETADDR3","Return address line 2", FieldType.String, false),
        new FieldMetadata("I_vRTRNCITY","Return address city", FieldType.String, false),
        new FieldMetadata("I_vSVC_Return_State","Return state code", FieldType.String, false),
        new FieldMetadata("I_vRTRNZIP","Return address zip code", FieldType.String, false),
        new FieldMetadata("I_vReturn_Country","Return country", FieldType.String, false),
        new FieldMetadata("I_vCUSTNMBR","Customer number", FieldType.String, false),
        new FieldMetadata("I_vADRSCODE","Address code", FieldType.String, false),
        new FieldMetadata("I_vCKHOLD","Check vendor hold", FieldType.List, false)
        {
          ListItems = new List<FieldListItemMetadata>
          {
            new FieldListItemMetadata("0", "Do not check"),
            new FieldListItemMetadata("1", "Check")
          }
        },
        new FieldMetadata("I_vCUSTNAME","Customer name", FieldType.String, false),
        new FieldMetadata("I_vCONTACT","Contact", FieldType.String, false),
        new FieldMetadata("I_vADDRESS1","Address 1", FieldType.String, false),
        new FieldMetadata("I_vADDRESS2","Address 2", FieldType.String, false),
        new FieldMetadata("I_vADDRESS3","Address 3", FieldType.String, false),
        new FieldMetadata("I_vCITY","City", FieldType.String, false),
        new FieldMetadata("I_vSTATE","State", FieldType.String, false),
        new FieldMetadata("I_vZIPCODE","Zip code", FieldType.String, false),
        new FieldMetadata("I_vCOUNTRY","Country", FieldType.String, false),
        new FieldMetadata("I_vNOTETXT","Notes field", FieldType.String, false),
        new FieldMetadata("I_vBill_of_Lading","Bill of lading", FieldType.String, false),
        new FieldMetadata("I_vSHIPMTHD","Shipping method", FieldType.String, false),
        new FieldMetadata("I_vBill_To_Customer","Bill to customer ID", FieldType.String, false),
        new FieldMetadata("I_vSVC_Bill_To_Address_Code","Bill to customer address ID", FieldType.String, false),
        new FieldMetadata("I_vUSERDEF1","User defined 1", FieldType.String, false),
        new FieldMetadata("I_vUSERDEF2","User defined 2", FieldType.String, false),
        new FieldMetadata("I_vUSRDEF03","User defined 3", FieldType.String, false),
        new FieldMetadata("I_vUSRDEF04","User defined 4", FieldType.String, false),
        new FieldMetadata("I_vUSRDEF05","User defined 5", FieldType.String, false),
        new FieldMetadata("I_vCSTPONBR","Customer PO number", FieldType.String, false),
        new FieldMetadata("I_vSVC_RMA_Reason_Code","RMA reason code", FieldType.String, false),
        new FieldMetadata("I_vSVC_RMA_From_Service","RMA was created from service call", FieldType.Integer, false),
        new FieldMetadata("I_vSVC_FO_ID","Front office integration ID", FieldType.String, false),
        new FieldMetadata("I_vCURNCYID","Currency ID", FieldType.String, false),
        new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
        {
          ListItems = new List<FieldListItemMetadata>
          {
            new FieldListItemMetadata("0", "Create only"),
            new FieldListItemMetadata("1", "Update if exists"),
            new FieldListItemMetadata("2", "Create, do not update")
          }
        },
        new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Integer, false),
        new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        
      };
  }
}
