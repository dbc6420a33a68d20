/*
 * Declares the write action "taIVTransactionSerialInsert" under "iv-inventory-transaction" with 16
 * input fields identifying a serial number by item, bin and location on a document. Its field set
 * follows the lot action's but has no quantity or date fields, and it takes I_vSERLNMBR in place
 * of the lot number.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    /// <summary>
    /// These attribute strings repeat the ActionMetadata arguments below and must change with them.
    /// </summary>
    [EntityAction("taIVTransactionSerialInsert", "iv-inventory-transaction")]
    public class CreateInventoryTransactionSerialAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taIVTransactionSerialInsert", "Create inventory transaction serial", ActionType.Write, "iv-inventory-transaction");
        }
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // I_vADJTYPE offers "0" Increase and "1" Decrease as string codes. I_vCreateBin,
            // I_vAUTOCREATESERIAL and I_vRequesterTrx are the three Bool fields, and I_vLNSEQNBR
            // is Decimal here, as in the line and multibin actions.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vIVDOCNBR", "IV document number", FieldType.String),
                new FieldMetadata("I_vIVDOCTYP", "IV document type", FieldType.Int),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String),
                new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String),
                new FieldMetadata("I_vADJTYPE", "Adjustment type", FieldType.List) { ListItems = [new FieldListItemMetadata("0", "Increase"), new FieldListItemMetadata("1", "Decrease")] },
                new FieldMetadata("I_vBIN", "Bin", FieldType.String),
                new FieldMetadata("I_vCreateBin", "Create bin on the fly", FieldType.Bool),
                new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal),
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("I_vAUTOCREATESERIAL", "Autocreate serial number on the fly", FieldType.Bool),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
            };
        }
    }
}
