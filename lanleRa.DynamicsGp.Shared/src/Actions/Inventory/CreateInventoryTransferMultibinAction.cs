/*
 * Describes the create action for an inventory transfer multibin entry under the
 * "iv-inventory-transaction" entity. GetActionMetadata identifies the action and GetFields lists
 * its inputs, each call building new objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// Inventory Transfer Multibin
/// </summary>
[EntityAction("taIVTransferMultiBinInsert", "iv-inventory-transaction")]
public class CreateInventoryTransferMultibinAction : GpBaseAction
{
    /// <summary>
    /// The name and entity key match the EntityAction attribute on the class, and the action is
    /// typed Create.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVTransferMultiBinInsert", "Create inventory transfer multibin", ActionType.Create, "iv-inventory-transaction");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Unlike the lot and serial actions, this list has no location or quantity type fields. It
        // carries a from bin, a to bin, a quantity, and one serial/lot number with its sequence.
        // It also has the create-bin switch and the bin shortage flag, whose codes are "0" and
        // "1".
        return new List<FieldMetadata>
        {
            new("I_vIVDOCNBR", "IV document number"),
            new("I_vITEMNMBR", "Item number"),
            new("I_vLNSEQNBR", "Line seq number", FieldType.Number),
            new("I_vBIN", "Bin"),
            new("I_vTOBIN", "To bin"),
            new("I_vQUANTITY", "Qty", FieldType.Number),
            new("I_vSERLTNUM", "Serial/lot number"),
            new("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Integer),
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
