/*
 * Declares the write action "taIVTransactionMultiBinInsert" under "iv-inventory-transaction" and
 * reports 15 input fields for an item, line sequence, quantity and bin on a document. As in the
 * other inventory actions, both overrides ignore the request and return literal-built objects
 * without awaiting anything.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    [EntityAction("taIVTransactionMultiBinInsert", "iv-inventory-transaction")]
    public class CreateInventoryTransactionMultibinAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The type is ActionType.Write, matching the header, line, lot and serial actions.
            return new ActionMetadata("taIVTransactionMultiBinInsert", "Create inventory transaction multibin", ActionType.Write, "iv-inventory-transaction");
        }
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Two fields are List: I_vADJTYPE ("0" Increase, "1" Decrease) and I_vOverrideBin ("0"
            // Do not override, "1" Override). The item values are strings, so a caller picking an
            // item sends "0" or "1" rather than a number. I_vQUANTITY and I_vLNSEQNBR are Decimal.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vIVDOCNBR", "IV document number", FieldType.String),
                new FieldMetadata("I_vIVDOCTYP", "IV document type", FieldType.Int),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String),
                new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal),
                new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Decimal),
                new FieldMetadata("I_vADJTYPE", "Adjustment type", FieldType.List) { ListItems = [new FieldListItemMetadata("0", "Increase"), new FieldListItemMetadata("1", "Decrease")] },
                new FieldMetadata("I_vBIN", "Bin", FieldType.String),
                new FieldMetadata("I_vCreateBin", "Create bin on the fly", FieldType.Bool),
                new FieldMetadata("I_vOverrideBin", "Override bin shortage flag", FieldType.List) { ListItems = [new FieldListItemMetadata("0", "Do not override"), new FieldListItemMetadata("1", "Override")] },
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
