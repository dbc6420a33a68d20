/*
 * Describes an edit action, keyed "taFSServiceCallMultiTech-update" on the "srv-service-call"
 * entity, for setting the technician on a service call. Like the line-serial action, it gives the
 * key in both the attribute and GetActionMetadata, and GetFields returns a fixed input list.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// The key and entity repeat those in GetActionMetadata, so they must be changed together.
/// </summary>
[EntityAction("taFSServiceCallMultiTech-update", "srv-service-call", false)]
public class UpdateServiceCallTechnicianAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taFSServiceCallMultiTech-update", "Update service call technician", Microservice.Shared.Enums.ActionType.Edit, "srv-service-call");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The call is picked out by record type, call number, item, serial number and line
        // sequences, and I_vTECHID carries the primary technician. No field is required, and list
        // fields send string codes, such as "2" for an open call.
        return new List<FieldMetadata>
        {
            new ("I_vSRVRECTYPE", "Service record type", FieldType.ListOfValues) { ListItems = [ new FieldListItemMetadata("1", "Quote"), new FieldListItemMetadata("2", "Open") ] },
            new ("I_vCALLNBR", "Call number", FieldType.Text),
            new ("I_vITEMNMBR", "Item number", FieldType.Text),
            new ("I_vSERLNMBR", "Serial number", FieldType.Text),
            new ("I_vEQPLINE", "Equipment sequence line", FieldType.Integer),
            new ("I_vLNITMSEQ", "Line item sequence", FieldType.Integer),
            new ("I_vCUSTNMBR", "Customer number", FieldType.Text),
            new ("I_vTECHID", "Primary technician", FieldType.Text),
            new ("I_vUpdateIfExists", "Update if exists", FieldType.ListOfValues) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Create only"), new FieldListItemMetadata("1", "Update if exists"), new FieldListItemMetadata("2", "Create, do not update") } },
            new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new ("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new ("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new ("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new ("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new ("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
        };
    }
}
