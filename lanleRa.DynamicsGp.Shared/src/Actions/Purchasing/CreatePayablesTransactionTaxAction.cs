/*
 * Describes an action that inserts tax lines for a payables transaction. It shares the entity key
 * pm-payables-trx with the transaction insert action, and like that action it ignores the request
 * and returns fixed metadata and a fixed field list.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// GetActionMetadata below repeats these two strings word for word, so the attribute and the
/// metadata have to be changed together.
/// </summary>
[EntityAction("taPMTransactionTaxInsert", "pm-payables-trx", false)]
public class CreatePayablesTransactionTaxAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Returns the action name, label, kind and entity key, in the same order as the
        // transaction insert action.
        return new ActionMetadata("taPMTransactionTaxInsert", "Create payables transaction tax", ActionType.Create, "pm-payables-trx");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each call returns a new list. Every entry ends with false, as in the transaction insert
        // action, and I_vACTINDX is the only field typed as Number apart from the document type.
        return new List<FieldMetadata>()
        {
            new("I_vVENDORID", "Vendor ID", FieldType.Text, false),
            new("I_vVCHRNMBR", "Voucher number", FieldType.Text, false),
            new("I_vDOCTYPE", "Document type", FieldType.Number, false),
            new("I_vBACHNUMB", "Batch number", FieldType.Text, false),
            new("I_vTAXDTLID", "Tax detail ID", FieldType.Text, false),
            new("I_vTAXAMNT", "Tax amount", FieldType.Double, false),
            new("I_vPCTAXAMT", "Purchases tax amount", FieldType.Double, false),
            new("I_vFRTTXAMT", "Freight tax amount", FieldType.Double, false),
            new("I_vMSCTXAMT", "Misc tax amount", FieldType.Double, false),
            new("I_vTDTTXPUR", "Tax detail total taxable purchases", FieldType.Double, false),
            new("I_vTXDTTPUR", "Tax detail total purchases", FieldType.Double, false),
            new("I_vACTINDX", "Account index", FieldType.Number, false),
            new("I_vACTNUMST", "Account number string", FieldType.Text, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        };
    }
}
