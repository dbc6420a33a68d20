/*
 * Supplies the metadata for an Update action on rm-sales-trx that deals with serial numbers on a
 * sales line: GetActionMetadata gives the descriptor and GetFields gives the input fields. Both
 * ignore the request, keep no state and wrap newly built objects in completed tasks, so callers
 * may call them in any order or repeatedly.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

[EntityAction("taSopSerial-update", "rm-sales-trx")]
public class UpdateSopSerialAction : GpBaseAction
{
    /// <summary>
    /// Repeats the attribute's action key and entity key and marks the action as an Update.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        Task.FromResult(new ActionMetadata(
            "taSopSerial-update", "Update sop serial",
            ActionType.Update, "rm-sales-trx"
        ));

    /// <summary>
    /// Follows the lot update's field set with serial equivalents. I_vSERLNMBR and
    /// I_vSERLNMBRToReplace are labelled serial number and previous serial number, and
    /// I_vAUTOCREATESERIAL takes the place of the lot autocreate flag. There is no user date, unit
    /// of measure, expiration, manufacture or received date. Choice fields give string codes with
    /// labels: quantity type 1 to 5, allocate 0 or 1, and update-if-exists 0 to 2. Every field
    /// passes false as its fourth argument.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(new List<FieldMetadata>
    {
        new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
        new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
        new("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false),
        new("I_vCMPNTSEQ", "Component sequence", FieldType.Integer, false),
        new("I_vQTYTYPE", "Qty type", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new("1", "On Hand"),
                new("2", "Returned"),
                new("3", "In Use"),
                new("4", "In Service"),
                new("5", "Damaged")
            }
        },
        new("I_vITEMNMBR", "Item number", FieldType.String, false),
        new("I_vLOCNCODE", "Location code", FieldType.String, false),
        new("I_vQUANTITY", "Qty", FieldType.Number, false),
        new("I_vBIN", "Bin", FieldType.String, false),
        new("I_vCREATEBIN", "Create bin on the fly", FieldType.Boolean, false),
        new("I_vSERLNMBR", "Serial number", FieldType.String, false),
        new("I_vAUTOCREATESERIAL", "Autocreate serial number on the fly", FieldType.Boolean, false),
        new("I_vDOCID", "Document ID", FieldType.String, false),
        new("I_vDROPSHIP", "Drop ship", FieldType.Integer, false),
        new("I_vQTYFULFI", "Qty fulfilled", FieldType.Number, false),
        new("I_vALLOCATE", "Allocates quantities", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new("0", "Use DOCID default"),
                new("1", "Allocate quantities")
            }
        },
        new("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new("0", "Create only"),
                new("1", "Update if exists"),
                new("2", "Create, do not update")
            }
        },
        new("I_vSERLNMBRToReplace", "Previous serial number", FieldType.String, false),
        new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
        new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
    });
}
