/*
 * Describes the taPopDistribution action on pm-purchase-order by returning a fixed action
 * descriptor and a fixed list of input fields, in the order they are declared. Two fields are LIST
 * types whose allowed values are given as code and label pairs. The other fields are plain text,
 * number, decimal or boolean inputs. Neither method reads its request argument.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// The name and entity key here must match the literals passed to ActionMetadata below, since each
/// is written out separately.
/// </summary>
[EntityAction("taPopDistribution", "pm-purchase-order", false)]
public class CreatePoDistributionAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The descriptor is rebuilt on every call from constants, so it holds no state between
        // requests.
        return new ActionMetadata("taPopDistribution", "Create po distribution", ActionType.POST, "pm-purchase-order");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The account can be given either as the numeric I_vACTINDX or as the text I_vACTNUMST.
        // Credit and debit are separate DECIMAL fields rather than one signed amount. In the
        // distribution type list the codes run from 1 to 9 and then jump to 13 through 20, so 10,
        // 11 and 12 are never offered as choices.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPOPTYPE", "Pop type", FieldType.LIST, false)
            {
                // ListItems is assigned through an object initializer after the field is
                // constructed. Each item's codes are strings, not numbers, so choosing
                // Shipment/invoice yields the string "3".
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Shipment"),
                    new FieldListItemMetadata("2", "Invoice"),
                    new FieldListItemMetadata("3", "Shipment/invoice"),
                }
            },
            new FieldMetadata("I_vPOPRCTNM", "Pop receipt number", FieldType.TEXT, false),
            new FieldMetadata("I_vSEQNUMBR", "Sequence number", FieldType.NUMBER, false),
            new FieldMetadata("I_vACTINDX", "Account index", FieldType.NUMBER, false),
            new FieldMetadata("I_vACTNUMST", "Account number string", FieldType.TEXT, false),
            new FieldMetadata("I_vCRDTAMNT", "Credit amount", FieldType.DECIMAL, false),
            new FieldMetadata("I_vDEBITAMT", "Debit amount", FieldType.DECIMAL, false),
            new FieldMetadata("I_vDistRef", "Distribution reference", FieldType.TEXT, false),
            new FieldMetadata("I_vDISTTYPE", "Distribution type", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Purchase"),
                    new FieldListItemMetadata("2", "Trade"),
                    new FieldListItemMetadata("3", "Freight"),
                    new FieldListItemMetadata("4", "Miscellaneous"),
                    new FieldListItemMetadata("5", "Tax"),
                    new FieldListItemMetadata("6", "Available"),
                    new FieldListItemMetadata("7", "Pay"),
                    new FieldListItemMetadata("8", "Other"),
                    new FieldListItemMetadata("9", "Accrued"),
                    new FieldListItemMetadata("13", "Case"),
                    new FieldListItemMetadata("14", "Taken"),
                    new FieldListItemMetadata("15", "Work in progress"),
                    new FieldListItemMetadata("16", "Unbilled account"),
                    new FieldListItemMetadata("17", "Cost of goods sold"),
                    new FieldListItemMetadata("18", "Contra account"),
                    new FieldListItemMetadata("19", "Project overhead"),
                    new FieldListItemMetadata("20", "Unbilled project"),
                }
            },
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
