/*
 * Describes a receivables action that unapplies a transaction by answering two metadata requests:
 * one returns the action's identity, and the other lists the input fields a caller may send. The
 * routing attribute on the class and GetActionMetadata both name the same action and entity, so
 * the two strings must be changed together. Neither method reads its request, so every call
 * returns the same description.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Unapplying changes an existing transaction rather than removing it, so the kind in
/// GetActionMetadata is update, not delete.
/// </summary>
[EntityActionAttribute("taRMUnapplyTransaction", "rm-trx", false)]
public class UnapplyReceivableAction : GpBaseAction
{
    /// <summary>
    /// Contains no await, so it completes synchronously, and each call builds a new ActionMetadata
    /// rather than sharing one instance.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the action name, display label, action kind and entity;
        // "taRMUnapplyTransaction" and "rm-trx" must stay identical to the attribute's values, or
        // routing and metadata would describe different actions.
        return new ActionMetadata
        ("taRMUnapplyTransaction",
                "Unapply receivable",
                ActionType.update,
                "rm-trx");
    }

    /// <summary>
    /// Every field is marked optional; which combinations are actually required is not checked
    /// here.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // List values are sent as their codes, not their labels.
        return new List<FieldMetadata>
        {
        new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.text, false)
    {      },
        new FieldMetadata("I_vDOCNUMBR", "Document number", FieldType.text, false)
    {      },
        new FieldMetadata("I_vRMDTYPAL", "RM document type-all", FieldType.list, false)
    {      ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("7", "Credit memo"), new FieldListItemMetadata("8", "Returns"), new FieldListItemMetadata("9", "Payments"), } },
        new FieldMetadata("I_vAPTODCTY", "Apply to document type", FieldType.list, false)
    {      ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("1", "Sales/invoice"), new FieldListItemMetadata("3", "Debit memo"), new FieldListItemMetadata("4", "Finance charge"), new FieldListItemMetadata("5", "Service/repair"), new FieldListItemMetadata("6", "Warranty"), } },
        new FieldMetadata("I_vAPTODCNM", "Apply to document number", FieldType.text, false)
    {      },
        new FieldMetadata("I_vGLPOSTDT", "GL posting date", FieldType.date, false)
    {      },
        new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.text, false)
    {      },
        };
    }
}
