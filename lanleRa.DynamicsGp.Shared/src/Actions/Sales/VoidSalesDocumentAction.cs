/*
 * Describes the Execute action labelled "Void sales document" on rm-sales-trx, with the document
 * identified by SOP type and number. A fixed descriptor and field list are returned in completed
 * tasks, and the request is never read.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

[EntityAction("taSopVoidDocument", "rm-sales-trx")]
public class VoidSalesDocumentAction : GpBaseAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        Task.FromResult(new ActionMetadata(
            "taSopVoidDocument", "Void sales document",
            ActionType.Execute, "rm-sales-trx"
        ));

    /// <summary>
    /// A new list is built on every call. I_vRemovePayments is the only choice field: code 0 leaves
    /// posted deposits in place, and code 1 removes them and posts a reversing GL entry. SOP type
    /// is a plain Integer with no listed values.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(new List<FieldMetadata>
    {
        new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
        new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
        new("I_vBACHNUMB", "Batch number", FieldType.String, false),
        new("I_vRemovePayments", "Remove payments", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new ("0", "Do not remove posted deposits"),
                new ("1", "Remove posted deposits and post reversing entry to GL")
            }
        },
        new("I_vVOIDDATE", "Void date", FieldType.Date, false),
        new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
    });
}
