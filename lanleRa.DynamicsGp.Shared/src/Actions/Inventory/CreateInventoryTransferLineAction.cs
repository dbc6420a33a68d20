/*
 * Describes the create action for an inventory transfer line under the "iv-inventory-transaction"
 * entity without performing it. GetActionMetadata gives the action's name, label and type, and
 * GetFields lists every input field with its label, type and any fixed choices. Neither method
 * reads or keeps state, and each builds new objects on every call, so they can be called in any
 * order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// Inventory Transfer Line
/// </summary>
[EntityAction("taIVTransferLineInsert", "iv-inventory-transaction")]
public class CreateInventoryTransferLineAction : GpBaseAction
{
    /// <summary>
    /// The name and entity key returned here repeat the strings in the EntityAction attribute on
    /// the class, so changing one without the other leaves them out of step.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVTransferLineInsert", "Create inventory transfer line", ActionType.Create, "iv-inventory-transaction");
    }

    /// <summary>
    /// Field keys such as I_vTRXQTY are returned as written, and fields given no FieldType take
    /// whatever default the FieldMetadata constructor supplies.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built per call, so a caller that edits it cannot affect later calls. The
        // transfer-from and transfer-to quantity types offer the same five codes, "1" to "5", each
        // paired with its label. The override quantity flag has two codes: "0" resets TRXQTY with
        // the quantity available, and "1" keeps TRXQTY.
        return new List<FieldMetadata>
        {
            new("I_vIVDOCNBR", "IV document number"),
            new("I_vITEMNMBR", "Item number"),
            new("I_vReason_Code", "Reason code"),
            new("I_vLNSEQNBR", "Line seq number", FieldType.Number),
            new("I_vTRXQTY", "Trx qty", FieldType.Number),
            new("I_vUOFM", "Unit of measure"),
            new("I_vUNITCOST", "Unit cost", FieldType.Number),
            new("I_vTRXLOCTN", "Trx location"),
            new("I_vTRNSTLOC", "Transfer to location"),
            new("I_vTRFQTYTY", "Transfer from qty type", FieldType.Choice) { ListItems = [
                new FieldListItemMetadata("1", "On hand"),
                new FieldListItemMetadata("2", "Returned"),
                new FieldListItemMetadata("3", "In use"),
                new FieldListItemMetadata("4", "In service"),
                new FieldListItemMetadata("5", "Damaged")
            ]},
            new("I_vTRTQTYTY", "Transfer to qty type", FieldType.Choice) { ListItems = [
                new FieldListItemMetadata("1", "On hand"),
                new FieldListItemMetadata("2", "Returned"),
                new FieldListItemMetadata("3", "In use"),
                new FieldListItemMetadata("4", "In service"),
                new FieldListItemMetadata("5", "Damaged")
            ]},
            new("I_vIVIVINDX", "IV IV index", FieldType.Integer),
            new("I_vInventoryAccount", "Inventory account number string"),
            new("I_vIVIVOFIX", "IV IV offset index", FieldType.Integer),
            new("I_vInventoryAccountOffSet", "Inventory offset account"),
            new("I_vOverrideQty", "Override quantity flag", FieldType.Choice) { ListItems = [
                new FieldListItemMetadata("0", "Reset TRXQTY with quantity available"),
                new FieldListItemMetadata("1", "Override quantity available and use TRXQTY")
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
