/*
 * Reports the metadata for an action that creates serial numbers on a sales transaction line.
 * GetActionMetadata gives the action's id, display name, Create type and the rm-sales-trx entity.
 * GetFields gives the inputs a caller may supply. Neither method looks anything up: both build new
 * objects from literals on every call, so editing this class is the only way to change what is
 * advertised.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Creates serial numbers on a sales transaction line.
/// </summary>
[EntityAction("taSopSerial-create", "rm-sales-trx", false)]
public class CreateSopSerialAction : GpBaseAction
{
    /// <summary>
    /// The id and entity key here repeat the two strings in the EntityAction attribute above.
    /// Renaming one without the other leaves the attribute and the returned metadata disagreeing.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taSopSerial-create", "Create sop serial", ActionType.Create, "rm-sales-trx");
    }

    /// <summary>
    /// Returns the input fields in a fixed order. Each is built with the same four-argument
    /// constructor: parameter name, label, field type and a false flag.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // For the List fields, each ListItems entry pairs the value that is stored with the label
        // that is shown. The values are strings even where they look numeric: picking Damaged for
        // qty type yields "5", and Update if exists offers "0", "1" and "2".
        return new List<FieldMetadata>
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
        };
    }
}
