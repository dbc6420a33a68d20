/*
 * Describes the taPopEnterMatchSerialInsert action on the pm-purchase-order entity by returning a
 * fixed action descriptor and a fixed list of input fields, and does no other work. Neither method
 * reads its request argument.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// The action name and entity key here are repeated as literals in GetActionMetadata, so renaming
/// one without the other leaves the two disagreeing.
/// </summary>
[EntityAction("taPopEnterMatchSerialInsert", "pm-purchase-order", false)]
public class CreateMatchSerialAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPopEnterMatchSerialInsert", "Create match serial", ActionType.POST, "pm-purchase-order");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built on each call, so a caller that changes it doesn't affect later
        // results. Apart from the NUMBER receipt line and the BOOLEAN requester flag, every field
        // is TEXT.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPOPRCTNM", "Pop receipt number", FieldType.TEXT, false),
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.TEXT, false),
            new FieldMetadata("I_vSERLTNUM", "Serial/lot number", FieldType.TEXT, false),
            new FieldMetadata("I_vRCPTLNNM", "Receipt line number", FieldType.NUMBER, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.BOOLEAN, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.TEXT, false),
        };
    }
}
