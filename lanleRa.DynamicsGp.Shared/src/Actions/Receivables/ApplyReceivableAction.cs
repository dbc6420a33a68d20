/*
 * Declares one Execute action, labelled "Apply receivable" and filed under the rm-trx entity,
 * together with the input fields a caller may send for it, some of them with fixed choice lists.
 * Both members ignore the request, keep no state and return already completed tasks, so they can
 * be called in any order or repeatedly.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The same action key and entity key appear again as literals in GetActionMetadata, and nothing in
/// the class ties the two copies together.
/// </summary>
[EntityAction("taRMApply", "rm-trx")]
public class ApplyReceivableAction : GpBaseAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        Task.FromResult(new ActionMetadata(
            "taRMApply", "Apply receivable",
            ActionType.Execute, "rm-trx"
        ));

    /// <summary>
    /// Because the body is an expression, a new list is built on every call, so a caller that edits
    /// the result does not change later results. Choice fields carry string codes with labels: the
    /// apply-from codes (7, 8, 9) and the apply-to codes (1, 3, 4, 5, 6) share no value. Every
    /// field passes false as its fourth argument.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(new List<FieldMetadata>
    {
        new("I_vAPTODCNM", "Apply to document number", FieldType.String, false),
        new("I_vAPFRDCNM", "Apply from document number", FieldType.String, false),
        new("I_vAPPTOAMT", "Apply to amount", FieldType.Number, false),
        new("I_vAPFRDCTY", "Apply from document type", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new ("7", "Credit memo"),
                new ("8", "Return"),
                new ("9", "Cash receipt")
            }
        },
        new("I_vAPTODCTY", "Apply to document type", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new ("1", "Sales/invoice"),
                new ("3", "Debit memo"),
                new ("4", "Finance charge"),
                new ("5", "Service/repair"),
                new ("6", "Warranty"),
            }
        },
        new("I_vDISTKNAM", "Discount taken amount", FieldType.Number, false),
        new("I_vWROFAMNT", "Write off amount", FieldType.Number, false),
        new("I_vAPPLYDATE", "Apply date", FieldType.Date, false),
        new("I_vGLPOSTDT", "GL posting date", FieldType.Date, false),
        new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
    });
}
