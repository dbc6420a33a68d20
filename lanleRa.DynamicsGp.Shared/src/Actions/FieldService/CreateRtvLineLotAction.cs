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
/// RTV line lot create for field service.
/// </summary>
[EntityAction("taFSRTVLineLot", "srv-rtv-line")]
public class CreateRtvLineLotAction : GpBaseAction
{
    /// <summary>
    /// Gets the create metadata.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns>Task&lt;ActionMetadata&gt;.</returns>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The identifier and entity here must match the EntityAction attribute on this class
        // character for character. Unlike the line and serial actions, both places use
        // "taFSRTVLineLot" with no "-create" suffix, so anything that looks this operation up has
        // to use that exact string. The entity "srv-rtv-line" is the same one the line and serial
        // actions report.
        return new ActionMetadata("taFSRTVLineLot", "Create rtv line lot", ActionType.Create, "srv-rtv-line");
    }

    /// <summary>
    /// Get the fields for create RTV line lot.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns>List&lt;FieldMetadata&gt;.</returns>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Quantity type and direction are lists, so callers send the key strings shown, not the
        // labels. For example, "2" under quantity type means Returned, and "2" under direction
        // means Received/In. The keys start at "1" in both lists, so "0" is not one of the offered
        // choices. The serial/lot sequence number is typed Integer, while the serial/lot quantity
        // and the date sequence number are typed Number, so the sequence number is the only
        // whole-number field here. The update mode list uses "0" to "2", the same keys as the line
        // and serial actions. The field names are sent as they stand, so renaming one changes what
        // the caller must supply.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vRTV_Number", "RTV number", FieldDataType.String, false),
            new FieldMetadata("I_vRTV_Line", "Sequence number for the line", FieldDataType.Number, false),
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
            new FieldMetadata("I_vLOTNUMBR", "Lot number", FieldDataType.String, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldDataType.String, false),
            new FieldMetadata("I_vBIN", "Bin", FieldDataType.String, false),

            new FieldMetadata("I_vDATERECD", "Date received", FieldDataType.Date, false),
            new FieldMetadata("I_vDTSEQNUM", "Date seq number", FieldDataType.Number, false),
            new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldDataType.Date, false),
            new FieldMetadata("I_vAUTOCREATELOT", "Autocreate lot numbers on the fly", FieldDataType.Boolean, false),
            new FieldMetadata("I_vMFGDATE", "Manufacture date", FieldDataType.Date, false),
            new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldDataType.Date, false),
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
