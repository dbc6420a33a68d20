/*
 * Describes the create action named taPopEnterMatchLotInsert on the pm-purchase-order entity. The
 * attribute, GetActionMetadata and GetFields follow the same pattern as the other match actions,
 * and each returns the same content whatever the request holds.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// Keep this name and entity the same as the literals in GetActionMetadata.
/// </summary>
[EntityActionAttribute("taPopEnterMatchLotInsert", "pm-purchase-order")]
public class CreateMatchLotAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => new("taPopEnterMatchLotInsert", "Create match lot", ActionType.Create, "pm-purchase-order");

    /// <summary>
    /// No entry here is an Enum, so no ListItems are set. I_vSERLTQTY is declared Decimal, not
    /// Integer. I_vRCPTLNNM is Integer, as in the line action.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => new List<FieldMetadata>
        {
            new("I_vPOPRCTNM", "Pop receipt number"),
            new("I_vITEMNMBR", "Item number"),
            new("I_vSERLTNUM", "Serial/lot number"),
            new("I_vSERLTQTY", "Serial/lot qty", FieldType.Decimal),
            new("I_vRCPTLNNM", "Receipt line number", FieldType.Integer),
            new("I_vEXPNDATE", "Expiration date", FieldType.Date),
            new("I_vMFGDATE", "Manufacture date", FieldType.Date),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5")
        };
}
