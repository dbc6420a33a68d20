/*
 * Describes a create action for tax lines on receivings transactions, built the same way as the
 * purchase order line action. A fixed identifier and entity name, "taPopRcptLineTaxInsert" and
 * "pm-receivings-trx-line", appear both in the routing attribute and in GetActionMetadata.
 * GetFields returns a newly built list of input fields on every call, and neither method reads its
 * request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// Keep these two strings in step with the ones returned by GetActionMetadata; the flag is false,
/// as on the purchase order line action.
/// </summary>
[EntityAction("taPopRcptLineTaxInsert", "pm-receivings-trx-line", false)]
public class CreateReceivingsLineTaxAction : GpBaseAction
{

    /// <summary>
    /// Returns the same create-action description for any request, already complete when returned
    /// because nothing is awaited.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPopRcptLineTaxInsert", "Create receivings line tax", ActionType.CreateAction, "pm-receivings-trx-line");
    }
    
    /// <summary>
    /// Each call returns a new list of eighteen fields, ending with the requester flag and the five
    /// user-defined fields.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Tax type is the only Select field, with codes "0" to "2" for regular, freight and
        // miscellaneous. Account index and receipt line number are Integer fields, while the
        // amounts, including tax, taxable and total purchases, use Number.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
            new FieldMetadata("I_vPOPRCTNM", "Pop receipt number", FieldType.String, false),
            new FieldMetadata("I_vTAXDTLID", "Tax detail ID", FieldType.String, false),
            new FieldMetadata("I_vTAXTYPE", "Tax type", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("0", "Regular"),
                    new FieldListItemMetadata("1", "Freight"),
                    new FieldListItemMetadata("2", "Miscellaneous"),
                },
            },
            new FieldMetadata("I_vACTINDX", "Account index", FieldType.Integer, false),
            new FieldMetadata("I_vACTNUMST", "Account number string", FieldType.String, false),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Number, false),
            new FieldMetadata("I_vTAXPURCH", "Taxable purchases", FieldType.Number, false),
            new FieldMetadata("I_vTOTPURCH", "Total purchases", FieldType.Number, false),
            new FieldMetadata("I_vRCPTLNNM", "Receipt line number", FieldType.Integer, false),
            new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.Number, false),
            new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.Number, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
