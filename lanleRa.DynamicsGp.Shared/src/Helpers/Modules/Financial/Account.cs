/*
 * Describes the general ledger account entity to the connector: GetTables gives the base table and
 * its join, GetFields the column list and GetForms the note-editing form. GetFields builds a fixed
 * list first, then reads the columns GL00100 actually has through the connection and appends a
 * text field for each ACTNUMBR_ segment it finds, so the field list differs between installations.
 * The computed fields carry SQL scripts that name GL00100 directly, and these resolve because
 * GetTables makes GL00100 the base table. GetPostingLevels supplies the same Detail and Summary
 * items to the four posting-level fields.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial;

/// <summary>
/// Metadata for the general ledger account entity: one row per GL00100 account, with its formatted
/// account number from GL00105.
/// </summary>
public static class Account
{
    /// <summary>
    /// This project holds no SmartList field numbers for the account entity, so every number gives
    /// null.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // The field number is not read, and there is no lookup behind this return.
        return null;
    }

    /// <summary>
    /// The left join keeps every account even when GL00105 has no row for its index; ACTNUMST is
    /// then null for that account rather than the account being dropped.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        // GL00105 joins onto GL00100 by ACTINDX, so it must follow the table it names.
        var tables = new List<TableMetadata>
        {
            new TableMetadata("GL00100"),
            new TableMetadata("GL00105", "GL00100", JoinMethod.Left, "ACTINDX", "ACTINDX")
        };

        return tables;
    }

    /// <summary>
    /// ACTINDX is the key, which the account number sent with an action is looked up to. The
    /// segment columns vary by installation, so only the ACTNUMBR_ columns present in GL00100 are
    /// offered.
    /// </summary>
    public static FieldMetadataResponse GetFields(DbConnection db)
    {
        // A number after the type marks a key position, as the 1 on ACTINDX does. List fields
        // store the integer and map it to a label through ListItems. Script fields leave the table
        // name empty and wrap a top 1 subquery in isnull, so an account with no category or note
        // row shows an empty string instead of null. The Decimal places script subtracts one from
        // the stored DECPLACS, so a stored 3 is reported as 2.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("GL00105", "ACTNUMST", "Account number", FieldType.Text, true),
            new FieldMetadata("GL00100", "ACTDESCR", "Description", FieldType.Text, true),
            new FieldMetadata("GL00100", "ACTALIAS", "Alias", FieldType.Text, true),
            new FieldMetadata("GL00100", "ACCTTYPE", "Account type", FieldType.List, true)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Posting account"),
                    new FieldListItemMetadata(2, "Unit account"),
                    new FieldListItemMetadata(3, "Posting allocation account"),
                    new FieldListItemMetadata(4, "Unit allocation account")
                }
            },
            new FieldMetadata("GL00100", "PSTNGTYP", "Posting type", FieldType.List, true)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Balance sheet"),
                    new FieldListItemMetadata(1, "Profit and loss")
                }
            },
            new FieldMetadata("", "Category", FieldType.Text, true)
            {
                Script = "isnull((select top 1 rtrim(ACCATDSC) from GL00102 where ACCATNUM = GL00100.ACCATNUM),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            },
            new FieldMetadata("GL00100", "ACTIVE", "Active", FieldType.Boolean, true),
            new FieldMetadata("GL00100", "ACTINDX", "Account index", FieldType.Numeric, 1) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("GL00100", "ACCATNUM", "Category number", FieldType.Numeric) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("GL00100", "MNACSGMT", "Main account segment", FieldType.Text),
            new FieldMetadata("GL00100", "TPCLBLNC", "Typical balance", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Debit"),
                    new FieldListItemMetadata(1, "Credit")
                }
            },
            new FieldMetadata("", "Decimal places", FieldType.Numeric)
            {
                Script = "GL00100.DECPLACS - 1",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer),
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("GL00100", "FXDORVAR", "Fixed or variable", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Fixed allocation"),
                    new FieldListItemMetadata(2, "Variable allocation")
                }
            },
            new FieldMetadata("GL00100", "BALFRCLC", "Balance for calculation", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Net change"),
                    new FieldListItemMetadata(1, "Period balances")
                }
            },
            new FieldMetadata("GL00100", "CNVRMTHD", "Conversion method", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Current"),
                    new FieldListItemMetadata(2, "Weighted average"),
                    new FieldListItemMetadata(3, "Historical")
                }
            },
            new FieldMetadata("GL00100", "HSTRCLRT", "Historical rate", FieldType.Decimal),
            new FieldMetadata("GL00100", "PostSlsIn", "Posting level (sales)", FieldType.List) { ListItems = GetPostingLevels() },
            new FieldMetadata("GL00100", "PostIvIn", "Posting level (inventory control)", FieldType.List) { ListItems = GetPostingLevels() },
            new FieldMetadata("GL00100", "PostPurchIn", "Posting level (purchasing)", FieldType.List) { ListItems = GetPostingLevels() },
            new FieldMetadata("GL00100", "PostPRIn", "Posting level (payroll)", FieldType.List) { ListItems = GetPostingLevels() },
            new FieldMetadata("GL00100", "ACCTENTR", "Allow account entry", FieldType.Boolean),
            new FieldMetadata("GL00100", "ADJINFL", "Adjust for inflation", FieldType.Boolean),
            new FieldMetadata("GL00100", "INFLAEQU", "Inflation equity account index", FieldType.Numeric) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("GL00100", "INFLAREV", "Inflation revenue account index", FieldType.Numeric) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("GL00100", "USERDEF1", "User defined 1", FieldType.Text),
            new FieldMetadata("GL00100", "USERDEF2", "User defined 2", FieldType.Text),
            new FieldMetadata("GL00100", "USRDEFS1", "User defined 3", FieldType.Text),
            new FieldMetadata("GL00100", "USRDEFS2", "User defined 4", FieldType.Text),
            new FieldMetadata("GL00100", "CREATDDT", "Created date", FieldType.Date),
            new FieldMetadata("GL00100", "MODIFDT", "Modified date", FieldType.Date),
            new FieldMetadata("GL00100", "NOTEINDX", "Note index", FieldType.Quantity)
            {
                DecimalPlaces = 0,
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("", "Note", FieldType.MultipleLines)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = GL00100.NOTEINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            }
        };

        // Only this step uses the connection; the fixed fields above are built without it.
        var segmentFields = DatabaseHelper.GetTableFieldNames(db, "GL00100");
        // Eleven is the upper bound checked. For a GL00100 that has ACTNUMBR_1 to ACTNUMBR_4, the
        // loop appends Segment 1 to Segment 4 and tests the remaining seven names without adding
        // anything.
        for (var x = 1; x <= 11; x++)
        {
            var fieldName = $"ACTNUMBR_{x}";
            // A gap does not end the loop, because every name up to 11 is tested. A table that
            // lacks ACTNUMBR_2 but has ACTNUMBR_3 still gets Segment 3.
            if (segmentFields.Contains(fieldName))
            {
                // Segment fields are appended after Note, so they come last in the response, and
                // each label number matches its column suffix.
                fields.Add(new FieldMetadata("GL00100", fieldName, $"Segment {x}", FieldType.Text));
            }
        }

        // The response holds the fixed fields followed by whichever segment fields were found.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Returns only the note-editing form, for the gl-account-note action.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        // A new list is built on every call, so a caller can change it without affecting later
        // calls.
        return new List<FormMetadata>
        {
            ModuleHelper.GetEditNoteForm("Edit account note", "gl-account", "gl-account-note")
        };
    }

    /// <summary>
    /// Each call returns a new list, so each of the four posting-level fields in GetFields holds
    /// its own ListItems instance rather than sharing one.
    /// </summary>
    private static List<FieldListItemMetadata> GetPostingLevels()
    {
        return new List<FieldListItemMetadata>
        {
            new FieldListItemMetadata(1, "Detail"),
            new FieldListItemMetadata(2, "Summary")
        };
    }
}
