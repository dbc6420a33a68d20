/*
 * Describes an edit action on service call lines for serial and lot details. Its action key is
 * "taFSServiceCallLineSerial-update" and its entity is "srv-service-call-line". GetActionMetadata
 * reports the key, label, edit type and entity, and GetFields returns a fixed list of inputs.
 * Every input name carries the I_v prefix, and list fields hold short string codes rather than
 * their labels.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// The key and entity here repeat those returned by GetActionMetadata. Changing one without the
/// other would leave the registered action and its metadata out of step.
/// </summary>
[EntityAction("taFSServiceCallLineSerial-update", "srv-service-call-line", false)]
public class UpdateServiceCallLineSerialAction : GpBaseAction
{
    /// <summary>
    /// Declared async with no await, so it returns a completed task built only from constant
    /// values.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taFSServiceCallLineSerial-update", "Update service call line serial", Microservice.Shared.Enums.ActionType.Edit, "srv-service-call-line");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // List fields send codes: for example, choosing "Labor" as the line type sends "L", and
        // "Damaged" as the qty type sends "5". UpdateIfExists takes "0", "1" or "2" as strings,
        // unlike the Boolean flag in the customer address forms. Quantity and sequence fields are
        // integers, and no field is marked required.
        return new List<FieldMetadata>
        {
            new ("I_vSRVRECTYPE", "Service record type", FieldType.ListOfValues) { ListItems = [ new FieldListItemMetadata("1", "Quote"), new FieldListItemMetadata("2", "Open") ] },
            new ("I_vCALLNBR", "Call number", FieldType.Text),
            new ("I_vCUSTNMBR", "Customer number", FieldType.Text),
            new ("I_vADRSCODE", "Address code", FieldType.Text),
            new ("I_vEQPLINE", "Equipment sequence line", FieldType.Integer),
            new ("I_vLINITMTYP", "Type of service call line", FieldType.ListOfValues) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("A", "Additional Charge"), new FieldListItemMetadata("E", "Expense"), new FieldListItemMetadata("L", "Labor"), new FieldListItemMetadata("P", "Parts") } },
            new ("I_vLNITMSEQ", "Line item sequence", FieldType.Integer),
            new ("I_vQTYTYPE", "Qty type", FieldType.ListOfValues) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("1", "On Hand"), new FieldListItemMetadata("2", "Returned"), new FieldListItemMetadata("3", "In Use"), new FieldListItemMetadata("4", "In Service"), new FieldListItemMetadata("5", "Damaged") } },
            new ("I_vITEMNMBR", "Item number", FieldType.Text),
            new ("I_vSERLTNUM", "Serial/lot number", FieldType.Text),
            new ("I_vSERLTQTY", "Serial/lot qty", FieldType.Integer),
            new ("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Integer),
            new ("I_vLOCNCODE", "Location code", FieldType.Text),
            new ("I_vBIN", "Bin", FieldType.Text),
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
