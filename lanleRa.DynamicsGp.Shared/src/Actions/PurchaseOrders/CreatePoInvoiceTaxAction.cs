/*
 * Describes the taPopIvcTaxInsert action on pm-purchase-order by returning a fixed action
 * descriptor and a fixed list of input fields for a purchase order tax line. One field is a LIST
 * of tax types, and the rest are text, number, decimal or boolean inputs. Neither method reads its
 * request argument.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// These two strings are duplicated in the ActionMetadata built below and have to be kept identical
/// by hand.
/// </summary>
[EntityAction("taPopIvcTaxInsert", "pm-purchase-order", false)]
public class CreatePoInvoiceTaxAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPopIvcTaxInsert", "Create po invoice tax", ActionType.POST, "pm-purchase-order");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The tax type codes start at "0" for Regular, unlike the 1-based lists in the other
        // purchase order actions. The tax, freight tax, misc tax and purchase totals are DECIMAL,
        // while I_vORD and I_vBKOUTTAX are NUMBER. A fresh list is returned on each call.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPONUMBER", "PO number", FieldType.TEXT, false),
            new FieldMetadata("I_vTAXTYPE", "Tax type", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Regular"),
                    new FieldListItemMetadata("1", "Freight"),
                    new FieldListItemMetadata("2", "Miscellaneous"),
                }
            },
            new FieldMetadata("I_vORD", "Ord", FieldType.NUMBER, false),
            new FieldMetadata("I_vTAXDTLID", "Tax detail ID", FieldType.TEXT, false),
            new FieldMetadata("I_vBKOUTTAX", "Backout tax", FieldType.NUMBER, false),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.DECIMAL, false),
            new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.DECIMAL, false),
            new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.DECIMAL, false),
            new FieldMetadata("I_vTAXPURCH", "Taxable purchases", FieldType.DECIMAL, false),
            new FieldMetadata("I_vTOTPURCH", "Total purchases", FieldType.DECIMAL, false),
            new FieldMetadata("I_vTRXSORCE", "Trx source", FieldType.TEXT, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.TEXT, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.BOOLEAN, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.TEXT, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.TEXT, false),
        };
    }
}
