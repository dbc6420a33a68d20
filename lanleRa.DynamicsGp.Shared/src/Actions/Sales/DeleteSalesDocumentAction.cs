/*
 * Reports metadata for an action that deletes a sales document header, keyed by SOP type and
 * number. GetActionMetadata marks it with ActionType.Delete on rm-sales-trx. GetFields lists the
 * key, a payment-removal choice and five user-defined strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Deletes a sales document header.
/// </summary>
[EntityAction("taSopDeleteDocument", "rm-sales-trx", false)]
public class DeleteSalesDocumentAction : GpBaseAction
{
    /// <summary>
    /// Delete is the action type here, while the id still matches the EntityAction attribute
    /// string.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taSopDeleteDocument", "Delete sales document", ActionType.Delete, "rm-sales-trx");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Remove payments carries "0" to leave posted deposits alone or "1" to remove them and
        // post a reversing entry to GL. This list has no requester transaction field.
        return new List<FieldMetadata>
        {
            new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
            new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
            new("I_vRemovePayments", "Remove payments", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Do not remove posted deposits"),
                    new("1", "Remove posted deposits and post reversing entry to GL")
                }
            },
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
