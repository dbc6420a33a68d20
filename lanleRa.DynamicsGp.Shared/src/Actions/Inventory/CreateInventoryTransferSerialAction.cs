/*
 * Describes the create action for an inventory transfer serial entry under the
 * "iv-inventory-transaction" entity: GetActionMetadata identifies it and GetFields lists its
 * inputs. Both methods return newly built objects on each call and keep no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// Inventory Transfer Serial
/// </summary>
[EntityAction("taIVTransferSerialInsert", "iv-inventory-transaction")]
public class CreateInventoryTransferSerialAction : GpBaseAction
{
    /// <summary>
    /// Returns the action name and entity key that the EntityAction attribute also declares, typed
    /// as Create.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVTransferSerialInsert", "Create inventory transfer serial", ActionType.Create, "iv-inventory-transaction");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Follows the lot action's field set, with a serial number in place of the lot number. It
        // drops the lot action's serial/lot quantity, serial/lot sequence, user date, expiration
        // date and manufacture date. The autocreate serial, create bin and requester switches are
        // Boolean. The quantity type takes codes "1" to "5", and the bin shortage flag takes "0"
        // or "1".
        return new List<FieldMetadata>
        {
            new("I_vIVDOCNBR", "IV document number"),
            new("I_vITEMNMBR", "Item number"),
            new("I_vSERLNMBR", "Serial number"),
            new("I_vLNSEQNBR", "Line seq number", FieldType.Number),
            new("I_vLOCNCODE", "Location code"),
            new("I_vAUTOCREATESERIAL", "Autocreate serial number on the fly", FieldType.Boolean),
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
