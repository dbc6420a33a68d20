/*
 * Describes the receivables distribution create operation for the connector. The EntityAction
 * attribute carries the routing name and the "rm-trx" record, GetActionMetadata reports the same
 * operation as a create, and GetFields lists the inputs with their types and enum choices. Neither
 * method keeps state or reads its request, so they can be called in any order, and each GetFields
 * call builds a new list. Enum fields expose code strings paired with labels, and callers must
 * send the code.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Registers the distribution operation on "rm-trx". The name here must equal the one returned by
/// GetActionMetadata.
/// </summary>
[EntityAction("taRMDistribution", "rm-trx")]
public class CreateRmDistributionAction : GpBaseAction
{
    /// <summary>
    /// Returns fixed metadata and does not use the request.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The third argument, ActionType.Create, classes this as a create operation, and the last
        // argument must stay "rm-trx" to match the attribute, as in the tax and commission actions
        // on the same record. The display label "Create rm distribution" is free text, so changing
        // it alters only what callers see. The first string and the record key are the values that
        // must agree with the attribute.
        return new ActionMetadata("taRMDistribution", "Create rm distribution", ActionType.Create, "rm-trx");
    }

    /// <summary>
    /// Debit and credit amounts are separate optional numbers. This list does not check that only
    /// one is set or that they balance.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every field passes defaultField: false, so none is marked as a default. The distribution
        // type codes run 1 through 9, then jump to 13 through 20. A caller sending "10", "11" or
        // "12" sends a code this list does not offer. The account can be given as an Int index
        // (I_vDSTINDX) or as a number string (I_vACTNUMST). Both are optional, and nothing here
        // chooses between them or rejects a request that sends both.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vRMDTYPAL", "RM document type-all", FieldType.Enum, defaultField: false)
            {
                // Document type codes are not contiguous (1, 3, 5, 8). Callers send the code
                // string, not the label, so the codes must stay as written.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Sales/invoice"),
                    new FieldListItemMetadata("3", "Debit memo"),
                    new FieldListItemMetadata("5", "Service/repair"),
                    new FieldListItemMetadata("8", "Returns")
                }
            },
            new FieldMetadata("I_vDOCNUMBR", "Document number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSEQNUMBR", "Sequence number", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vDISTTYPE", "Distribution type", FieldType.Enum, defaultField: false)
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
                    new FieldListItemMetadata("20", "Unbilled project")
                }
            },
            new FieldMetadata("I_vDistRef", "Distribution reference", FieldType.String, defaultField: false),
            new FieldMetadata("I_vDSTINDX", "Distribution account index", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vACTNUMST", "Account number string", FieldType.String, defaultField: false),
            new FieldMetadata("I_vDEBITAMT", "Debit amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCRDTAMNT", "Credit amount", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, defaultField: false)
        };
    }
}
