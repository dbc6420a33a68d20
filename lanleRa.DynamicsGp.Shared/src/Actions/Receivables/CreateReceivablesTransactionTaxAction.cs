/*
 * Describes a create action that adds a tax line to a receivables transaction on the "rm-trx"
 * entity, so callers can discover the action and the inputs it takes. The EntityAction attribute
 * and GetActionMetadata carry the same action name and entity key. GetFields lists twenty input
 * fields, each with a key, a label and a type. Neither method reads its request, so every caller
 * gets the same metadata.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The action name and entity key here are repeated as literals in GetActionMetadata, so renaming
/// either one means changing both places.
/// </summary>
[EntityAction("taRMTransactionTaxInsert", "rm-trx")]
public class CreateReceivablesTransactionTaxAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Create marks this as an insert, and the second argument is the human-readable
        // label paired with the action name.
        return new ActionMetadata("taRMTransactionTaxInsert", "Create receivables transaction tax", ActionType.Create, "rm-trx");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built on each call, so a caller that edits it does not affect later calls,
        // and every field has defaultField set to false. The document type field is the only Enum,
        // and its ListItems accept the strings "1", "3", "5" and "8", which are not a contiguous
        // range. Amounts are typed Number, while sequence number and account index are Int.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vDOCNUMBR", "Document number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vRMDTYPAL", "RM document type-all", FieldType.Enum, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Sales/invoice"),
                    new FieldListItemMetadata("3", "Debit memo"),
                    new FieldListItemMetadata("5", "Service/repair"),
                    new FieldListItemMetadata("8", "Returns")
                }
            },
            new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vTAXDTLID", "Tax detail ID", FieldType.String, defaultField: false),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vSTAXAMNT", "Sales tax amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vTAXDTSLS", "Tax detail total sales", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vSEQNUMBR", "Sequence number", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vACTINDX", "Account index", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vACTNUMST", "Account number string", FieldType.String, defaultField: false),
            new FieldMetadata("I_vTDTTXSLS", "Tax detail total taxable sales", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, defaultField: false)
        };
    }
}
