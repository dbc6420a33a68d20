/*
 * Publishes the metadata for an Update action on the rm-sales-trx entity that deals with lot
 * numbers on a sales line: an action descriptor and a flat list of typed input fields. Both
 * methods ignore their MetadataRequest and wrap a newly built value in a completed task. They hold
 * no state and can be called in any order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// The action key carries a -update suffix, and GetActionMetadata repeats it and the entity key
/// word for word.
/// </summary>
[EntityAction("taSopLotAuto-update", "rm-sales-trx")]
public class UpdateSopLotAction : GpBaseAction
{
    /// <summary>
    /// Reports ActionType.Update, where the receivables apply and void actions in this set report
    /// Execute.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        Task.FromResult(new ActionMetadata(
            "taSopLotAuto-update", "Update sop lot",
            ActionType.Update, "rm-sales-trx"
        ));

    /// <summary>
    /// A new list is built on every call. Three fields are List-typed and carry string codes with
    /// labels: quantity type codes run from 1 to 5, the allocate choice is 0 or 1, and the
    /// update-if-exists choice is 0, 1 or 2. The drop ship field, by contrast, is a plain Integer
    /// with no choices attached. The current lot and the lot it replaces are separate String
    /// fields, I_vLOTNUMBR and I_vLOTNUMBRToReplace. Every field passes false as its fourth
    /// argument.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(new List<FieldMetadata>
    {
        new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
        new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
        new("I_vUSERDATE", "User date", FieldType.Date, false),
        new("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false),
        new("I_vITEMNMBR", "Item number", FieldType.String, false),
        new("I_vLOCNCODE", "Location code", FieldType.String, false),
        new("I_vQUANTITY", "Qty", FieldType.Number, false),
        new("I_vBIN", "Bin", FieldType.String, false),
        new("I_vCREATEBIN", "Create bin on the fly", FieldType.Boolean, false),
        new("I_vLOTNUMBR", "Lot number", FieldType.String, false),
        new("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
        new("I_vMFGDATE", "Manufacture date", FieldType.Date, false),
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
        new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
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
        new("I_vCMPNTSEQ", "Component sequence", FieldType.Integer, false),
        new("I_vLOTNUMBRToReplace", "Previous lot number", FieldType.String, false),
        new("I_vAUTOCREATELOT", "Autocreate lot numbers on the fly", FieldType.Boolean, false),
        new("I_vUOFM", "Unit of measure", FieldType.String, false),
        new("I_vDATERECD", "Date received", FieldType.Date, false),
        new("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new("0", "Create only"),
                new("1", "Update if exists"),
                new("2", "Create, do not update")
            }
        },
        new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
    });
}
