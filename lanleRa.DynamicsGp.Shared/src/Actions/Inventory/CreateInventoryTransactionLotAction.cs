/*
 * Declares the write action "taIVTransactionLotInsert" for the "iv-inventory-transaction" entity
 * and lists its 21 input fields. These name a lot by item, lot number, quantity, bin and location,
 * alongside the document number and type also used by the header action. The metadata is assembled
 * from literals on each call and does not depend on the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    /// <summary>
    /// This is the routing attribute, and its two strings duplicate the ActionMetadata arguments
    /// below.
    /// </summary>
    [EntityAction("taIVTransactionLotInsert", "iv-inventory-transaction")]
    public class CreateInventoryTransactionLotAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taIVTransactionLotInsert", "Create inventory transaction lot", ActionType.Write, "iv-inventory-transaction");
        }
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Four fields are DateTime (I_vUSERDATE, I_vEXPNDATE, I_vMFGDATE, I_vDATERECD) and
            // three are Bool (I_vCreateBin, I_vAUTOCREATELOT, I_vRequesterTrx). I_vADJTYPE is a
            // List whose items map "0" to Increase and "1" to Decrease. The same two items appear
            // in the multibin and serial actions, so changing the codes here alone would make the
            // lists disagree.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vIVDOCNBR", "IV document number", FieldType.String),
                new FieldMetadata("I_vIVDOCTYP", "IV document type", FieldType.Int),
                new FieldMetadata("I_vUSERDATE", "User date", FieldType.DateTime),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String),
                new FieldMetadata("I_vLOTNUMBR", "Lot number", FieldType.String),
                new FieldMetadata("I_vSERLTQTY", "Serial/lot qty", FieldType.Decimal),
                new FieldMetadata("I_vADJTYPE", "Adjustment type", FieldType.List) { ListItems = [new FieldListItemMetadata("0", "Increase"), new FieldListItemMetadata("1", "Decrease")] },
                new FieldMetadata("I_vBIN", "Bin", FieldType.String),
                new FieldMetadata("I_vCreateBin", "Create bin on the fly", FieldType.Bool),
                new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Int),
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.DateTime),
                new FieldMetadata("I_vMFGDATE", "Manufacture date", FieldType.DateTime),
                new FieldMetadata("I_vAUTOCREATELOT", "Autocreate lot numbers on the fly", FieldType.Bool),
                new FieldMetadata("I_vDATERECD", "Date received", FieldType.DateTime),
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
