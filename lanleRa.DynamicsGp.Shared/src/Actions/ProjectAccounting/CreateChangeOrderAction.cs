/*
 * Describes one create action, keyed taPAChangeOrderEntryHdr under the pa-change-order entity.
 * GetActionMetadata returns its key, label, action type and entity, and GetFields returns the
 * fixed list of input fields a caller may fill in. The two methods share no state and can be
 * called in any order. Each call builds new objects from literals only, so the answer is the same
 * whatever request is passed in.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The attribute repeats the key and entity passed to ActionMetadata below, so editing one pair
/// without the other leaves the two descriptions of this action disagreeing.
/// </summary>
[EntityAction("taPAChangeOrderEntryHdr", "pa-change-order")]
public class CreateChangeOrderAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) {
        // Key, label, Create type and entity are all literals, so every call returns equal
        // metadata.
        return new ActionMetadata("taPAChangeOrderEntryHdr", "Create change order", ActionType.Create, "pa-change-order");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) {
        // Each FieldMetadata pairs an I_v-prefixed parameter name with a label and a FieldType,
        // and the list keeps the order written here. Select fields carry ListItems whose first
        // string is the stored code and whose second is the label, so Forecast for track changes
        // is coded "1" and Canceled status is coded "4".
        return [
            new FieldMetadata("I_vPACHGORDNO", "PA change order number", FieldType.Text, false),
            new FieldMetadata("I_vPACONTNUMBER", "PA contract number", FieldType.Text, false),
            new FieldMetadata("I_vPADOCDT", "PA change order date", FieldType.Text, false),
            new FieldMetadata("I_vPAGBTRKCHG", "Track changes", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("0", "Baseline"), new FieldListItemMetadata("1", "Forecast")] },
            new FieldMetadata("I_vPACODESC", "PA change order description", FieldType.Text, false),
            new FieldMetadata("I_vPACOCUSTNO", "PA change order customer number", FieldType.Text, false),
            new FieldMetadata("I_vPACOTYPE", "PA change order type", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "Internal"), new FieldListItemMetadata("2", "Company"), new FieldListItemMetadata("3", "Customer")] },
            new FieldMetadata("I_vPACOSTATUS", "PA change order status", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "Pending"), new FieldListItemMetadata("2", "Unapproved"), new FieldListItemMetadata("3", "Approved"), new FieldListItemMetadata("4", "Canceled"), new FieldListItemMetadata("5", "Completed")] },
            new FieldMetadata("I_vREQSTDBY", "Requested by", FieldType.Text, false),
            new FieldMetadata("I_vPAESTBY", "Estimated by", FieldType.Text, false),
            new FieldMetadata("I_vPAREVBY", "Revised by", FieldType.Text, false),
            new FieldMetadata("I_vPAREVPOSITION", "Revised by position", FieldType.Text, false),
            new FieldMetadata("I_vPAREVREASON", "Revised reason", FieldType.Text, false),
            new FieldMetadata("I_vPAAPPROVBY", "Approved by", FieldType.Text, false),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.Text, false),
            new FieldMetadata("I_vAPPRVLDT", "Approval date", FieldType.Date, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        ];
    }
}
