/*
 * Declares the write action "taIVTransactionLineInsert" under the shared
 * "iv-inventory-transaction" entity key and reports its 20 input fields. Neither override reads
 * its request, so the metadata is identical for every caller. Each call returns a new list that
 * can be changed without affecting later calls.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    /// <summary>
    /// These strings match the action name and entity key given to ActionMetadata below, so keep
    /// them together when editing.
    /// </summary>
    [EntityAction("taIVTransactionLineInsert", "iv-inventory-transaction")]
    public class CreateInventoryTransactionLineAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taIVTransactionLineInsert", "Create inventory transaction line", ActionType.Write, "iv-inventory-transaction");
        }
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Quantity, unit cost and line sequence are Decimal, while the two index fields
            // I_vIVIVINDX and I_vIVIVOFIX are Int, each placed beside a string account field.
            // I_vOverrideQty is the only List field. Its items offer the string codes "0" (reset
            // TRXQTY with quantity available) and "1" (override and use TRXQTY), so a caller
            // choosing from the list sends one of those two codes.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vIVDOCNBR", "IV document number", FieldType.String),
                new FieldMetadata("I_vIVDOCTYP", "IV document type", FieldType.Int),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String),
                new FieldMetadata("I_vReason_Code", "Reason code", FieldType.String),
                new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal),
                new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String),
                new FieldMetadata("I_vTRXQTY", "Trx qty", FieldType.Decimal),
                new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Decimal),
                new FieldMetadata("I_vTRXLOCTN", "Trx location", FieldType.String),
                new FieldMetadata("I_vIVIVINDX", "IV IV index", FieldType.Int),
                new FieldMetadata("I_vInventoryAccount", "Inventory account number string", FieldType.String),
                new FieldMetadata("I_vIVIVOFIX", "IV IV offset index", FieldType.Int),
                new FieldMetadata("I_vInventoryAccountOffSet", "Inventory offset account", FieldType.String),
                new FieldMetadata("I_vOverrideQty", "Override quantity flag", FieldType.List) { ListItems = [new FieldListItemMetadata("0", "Reset TRXQTY with quantity available"), new FieldListItemMetadata("1", "Override quantity available and use TRXQTY")] },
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
