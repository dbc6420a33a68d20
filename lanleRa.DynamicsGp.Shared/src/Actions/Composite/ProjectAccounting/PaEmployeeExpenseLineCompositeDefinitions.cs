/*
 * Builds the metadata for employee expense line actions: a named definition for the add, a script
 * definition for the note, and a field list for each. It follows the header definitions in
 * PaEmployeeExpenseCompositeDefinitions, but passes LNITMSEQ as a third key field and
 * PAbillnoteidx as the note index column to ModuleHelper.GetNoteActionScript.
 * PaEmployeeExpenseLineAddAction calls the add pair and PaEmployeeExpenseLineNoteAction the note
 * pair. Every call builds new objects, so nothing is shared.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

internal static class PaEmployeeExpenseLineCompositeDefinitions
{
    /// <summary>
    /// Only a name is given, so Script and Type keep whatever the ActionDefinition constructor
    /// sets.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() =>
        new ActionDefinition("taPAEmpExpenseLineInsert");

    public static ActionDefinition GetNoteActionDefinition()
    {
        // The header's two keys followed by LNITMSEQ, in that order. GetNoteActionFields marks all
        // three required, while GetAddActionFields leaves LNITMSEQ optional. As a result, a line
        // can be added without a sequence, but a note request has to name one.
        var uniqueKeyFields = new List<string>
        {
            "PAertrxtype",
            "PAerdocnumber",
            "LNITMSEQ"
        };

        // Script and Type are set together, as in the header note definition.
        var definition = new ActionDefinition
        {
            Script = ModuleHelper.GetNoteActionScript("PA10501", uniqueKeyFields, "PAbillnoteidx"),
            Type = ActionDefinition.ActionType.Script
        };

        return definition;
    }

    /// <summary>
    /// Field list for the line add action. Seven entries are Required: transaction type, document
    /// number, employee ID, date, project number, cost category ID and currency ID.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // The returned list keeps this order. Every list field here numbers its choices from 1,
        // e.g. PAPaymentMethod 3 is Personal credit card and PAbllngtype 2 is N/C. No entry sets
        // DecimalPlaces.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("PAertrxtype", "Transaction type", FieldType.LISTITEM, 1, true)
            {
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                }
            },
            new FieldMetadata("PAerdocnumber", "Employee expense document number", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("EMPLOYID", "Employee ID", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("PADT", "Date", FieldType.DATE, false) { Required = true },
            new FieldMetadata("PAPROJNUMBER", "Project number", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("PACOSTCATID", "Cost category ID", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("CURNCYID", "Currency ID", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("LNITMSEQ", "Line item sequence", FieldType.INTEGER, false),
            new FieldMetadata("PAitemnumber", "Item number", FieldType.TEXT, false),
            new FieldMetadata("PAREFNO", "Reference number", FieldType.TEXT, false),
            new FieldMetadata("PAQtyQ", "Quantity", FieldType.DECIMAL, false),
            new FieldMetadata("PAUnit_of_Measure", "U of M", FieldType.TEXT, false),
            new FieldMetadata("UOMSCHDL", "U of M schedule", FieldType.TEXT, false),
            new FieldMetadata("PAUNITCOST", "Unit cost", FieldType.MONEY, false),
            new FieldMetadata("PAPurchase_Tax_Options", "Purchase tax option", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on vendor")
                }
            },
            new FieldMetadata("ITMTSHID", "Item tax schedule ID", FieldType.TEXT, false),
            new FieldMetadata("TAXAMNT", "Tax amount", FieldType.MONEY, false),
            new FieldMetadata("BCKTXAMT", "Backout tax amount", FieldType.MONEY, false),
            new FieldMetadata("PAPaymentMethod", "Payment method", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Cash"),
                    new FieldListItemMetadata(2, "Company credit card"),
                    new FieldListItemMetadata(3, "Personal credit card")
                }
            },
            new FieldMetadata("PAExpenseType", "Expense type", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Reimbursable"),
                    new FieldListItemMetadata(2, "Personal expense")
                }
            },
            new FieldMetadata("PAReference_Line_Seq_N", "Reference line sequence number", FieldType.INTEGER, false),
            new FieldMetadata("PAbllngtype", "Biling type", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "N/C"),
                    new FieldListItemMetadata(3, "N/B")
                }
            }
        };

        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Field list for the line note action: the three key fields, all required, then the optional
    /// Note, Append and AddDate.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("PAertrxtype", "Transaction type", FieldType.LISTITEM, false)
            {
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                }
            },
            new FieldMetadata("PAerdocnumber", "Employee expense document number", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("LNITMSEQ", "Line item sequence", FieldType.INTEGER, false) { Required = true },
            new FieldMetadata("Note", "Note", FieldType.NOTE, false),
            new FieldMetadata("Append", "Append to existing note", FieldType.BOOLEAN, false),
            new FieldMetadata("AddDate", "Add date and time", FieldType.BOOLEAN, false)
        };

        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
