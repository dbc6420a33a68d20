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
/// RTV line serial create for field service.
/// </summary>
[EntityAction("taFSRTVLineSerial-create", "srv-rtv-line")]
public class CreateRtvLineSerialAction : GpBaseAction
{
    /// <summary>
    /// Gets the create metadata.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns>Task&lt;ActionMetadata&gt;.</returns>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The identifier and entity here repeat the EntityAction attribute on this class word for
        // word, so a change to either string must be made in both places. "srv-rtv-line" is also
        // the entity shared with the line and lot actions, which keeps all three create operations
        // grouped under the same RTV line entity.
        return new ActionMetadata("taFSRTVLineSerial-create", "Create rtv line serial", ActionType.Create, "srv-rtv-line");
    }

    /// <summary>
    /// Get the fields for create RTV line serial.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns>List&lt;FieldMetadata&gt;.</returns>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A serial record carries its own vendor and address code fields, which the lot record
        // does not. Quantity type and direction use the same choice lists and keys as the lot
        // action, so the values mean the same thing for both record kinds and a caller can map one
        // set of values onto either. Every field is passed false for the last constructor
        // argument, as in the other two actions, so a change there should be made consistently
        // across all three. The equipment-creation and original-serial flags are plain booleans
        // with no choice list. The date received field is typed Date, and the shipped marker is a
        // separate Boolean rather than a shipped date. The trailing update mode, requester and
        // user-defined fields match the other two actions exactly.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vRTV_Number", "RTV number", FieldDataType.String, false),
            new FieldMetadata("I_vRTV_Line", "Sequence number for the line", FieldDataType.Number, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldDataType.String, false),
            new FieldMetadata("I_vADRSCODE", "Address code", FieldDataType.String, false),
            new FieldMetadata("I_vQTYTYPE", "Qty type", FieldDataType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("1", "On Hand"),
                    new FieldListItemMetadata("2", "Returned"),
                    new FieldListItemMetadata("3", "In Use"),
                    new FieldListItemMetadata("4", "In Service"),
                    new FieldListItemMetadata("5", "Damaged")
                }
            },
            new FieldMetadata("I_vSERLTQTY", "Serial/lot qty", FieldDataType.Number, false),
            new FieldMetadata("I_vSLTSQNUM", "Serial/lot seq number", FieldDataType.Integer, false),
            new FieldMetadata("I_vInOrOut", "Incoming item or outgoing item", FieldDataType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("1", "Sent/Out"),
                    new FieldListItemMetadata("2", "Received/In")
                }
            },
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldDataType.String, false),
            new FieldMetadata("I_vSERLNMBR", "Serial number", FieldDataType.String, false),
            new FieldMetadata("I_vBIN", "Bin", FieldDataType.String, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldDataType.String, false),
            new FieldMetadata("I_vSVC_Original_Serial", "Original IV serial", FieldDataType.Boolean, false),

            new FieldMetadata("I_vDATERECD", "Date received", FieldDataType.Date, false),
            new FieldMetadata("I_vShipped", "Serial has been shipped", FieldDataType.Boolean, false),
            new FieldMetadata("I_vCREATEEQUIPMENT", "Create equipment if not found", FieldDataType.Boolean, false),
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
