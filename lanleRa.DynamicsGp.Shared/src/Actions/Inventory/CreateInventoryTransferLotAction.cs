/*
 * Describes the create action for an inventory transfer lot under the "iv-inventory-transaction"
 * entity: GetActionMetadata names and labels the action, and GetFields lists the lot's input
 * fields. It uses the same document number, item number and line sequence keys as the transfer
 * line action. Both methods build fresh objects on each call and touch no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// Inventory Transfer Lot
/// </summary>
[EntityAction("taIVTransferLotInsert", "iv-inventory-transaction")]
public class CreateInventoryTransferLotAction : GpBaseAction
{
    /// <summary>
    /// Reports the action name and entity key also declared in the EntityAction attribute, typed as
    /// a Create action.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVTransferLotInsert", "Create inventory transfer lot", ActionType.Create, "iv-inventory-transaction");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Built fresh on each call. Three fields are typed Date, and the lot autocreate, bin
        // creation and requester switches are Boolean. The line sequence key I_vLNSEQNBR is typed
        // Integer here, where the line action types it Number. The single quantity type offers
        // codes "1" to "5", and the bin shortage flag takes "0" or "1".
        return new List<FieldMetadata>
        {
            new("I_vIVDOCNBR", "IV document number"),
            new("I_vUSERDATE", "User date", FieldType.Date),
            new("I_vITEMNMBR", "Item number"),
            new("I_vLOTNUMBR", "Lot number"),
            new("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Integer),
            new("I_vSERLTQTY", "Serial/lot qty", FieldType.Number),
            new("I_vLOCNCODE", "Location code"),
            new("I_vEXPNDATE", "Expiration date", FieldType.Date),
            new("I_vMFGDATE", "Manufacture date", FieldType.Date),
            new("I_vAUTOCREATELOT", "Autocreate lot numbers on the fly", FieldType.Boolean),
            new("I_vLNSEQNBR", "Line seq number", FieldType.Integer),
            new("I_vQTYTYPE", "Qty type", FieldType.Choice) { ListItems = [
                new FieldListItemMetadata("1", "On Hand"),
                new FieldListItemMetadata("2", "Returned"),
                new FieldListItemMetadata("3", "In Use"),
                new FieldListItemMetadata("4", "In Service"),
                new FieldListItemMetadata("5", "Damaged")
            ]},
            new("I_vBIN", "Bin"),
            new("I_vTOBIN", "To bin"),
            new("I_vTOLOCNCODE", "Transfer to location code"),
            new("I_vCreateBin", "Create bin on the fly", FieldType.Boolean),
            new("I_vOverrideBin", "Override bin shortage flag", FieldType.Choice) { ListItems = [
                new FieldListItemMetadata("0", "Do not override"),
                new FieldListItemMetadata("1", "Override")
            ]}, 
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean), 
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5")
        };
    }
}
