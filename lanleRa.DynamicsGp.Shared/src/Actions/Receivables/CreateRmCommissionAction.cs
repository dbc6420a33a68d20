/*
 * Describes a create action that records a salesperson commission against a receivables document
 * on the "rm-trx" entity. The attribute and GetActionMetadata repeat the action name and entity
 * key. GetFields lists the document, customer, salesperson and territory identifiers, the
 * commission percent and amounts, a requester flag and five user-defined strings. No method reads
 * its request, so the metadata is fixed.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Shares the "rm-trx" entity key with the transaction tax action, so both are registered against
/// the same entity and only the action name tells them apart.
/// </summary>
[EntityAction("taRMCommissions", "rm-trx")]
public class CreateRmCommissionAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taRMCommissions", "Create rm commission", ActionType.Create, "rm-trx");
    }

    /// <summary>
    /// Returns a new list on each call, with defaultField false on every entry.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vRMDTYPAL", "RM document type-all", FieldType.Enum, defaultField: false)
            {
                // Offers the same four document types as the tax action, stored as the strings
                // "1", "3", "5" and "8"; any other value has no list item here.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Sales/invoice"),
                    new FieldListItemMetadata("3", "Debit memo"),
                    new FieldListItemMetadata("5", "Service/repair"),
                    new FieldListItemMetadata("8", "Returns")
                }
            },
            new FieldMetadata("I_vDOCNUMBR", "Document number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSEQNUMBR", "Sequence number", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String, defaultField: false),
            new FieldMetadata("I_vCOMPRCNT", "Commission percent", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCOMDLRAM", "Commission dollar amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vDOCAMNT", "Document amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vPRCTOSAL", "Percent of sale", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, defaultField: false)
        };
    }
}
