/*
 * Publishes the schema for voiding a receivables transaction: a Void-typed action on the rm-trx
 * entity whose fields identify the customer and document, choose the void status and document
 * type, and set the void and posting dates.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Matches the id and entity passed in GetActionMetadata; both must be kept the same.
/// </summary>
[EntityAction("taRMVoidTransaction", "rm-trx")]
public class VoidReceivableAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taRMVoidTransaction", "Void receivable", ActionType.Void, "rm-trx");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Both list fields use non-contiguous string codes. I_vVOIDSTTS starts at "1" with no "0"
        // entry, and I_vRMDTYPAL offers only "1", "3", "5" and "8", so a value such as "2" is not
        // among the published choices for the document type.
        return new List<FieldMetadata>
        {
            new("I_vCUSTNMBR", "Customer number", FieldType.String),
            new("I_vDOCNUMBR", "Document number", FieldType.String),
            new("I_vVOIDSTTS", "Void status", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Void"),
                    new("2", "NSF"),
                    new("3", "Waived")
                }
            },
            new("I_vRMDTYPAL", "RM document type-all", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Sales/invoice"),
                    new("3", "Debit memo"),
                    new("5", "Service/repair"),
                    new("8", "Returns")
                }
            },
            new("I_vVOIDDATE", "Void date", FieldType.Date),
            new("I_vGLPOSTDT", "GL posting date", FieldType.Date),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
