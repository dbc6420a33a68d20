using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial;

/// <summary>
/// Metadata for the account summary entity: one row per account, year and period, from the open
/// year summary GL10110 and the history summary GL10111 combined under the alias svGLSum.
/// </summary>
public static class AccountSummary
{
    /// <summary>
    /// This project holds no SmartList field numbers for the account summary entity, so every
    /// number gives null.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        return null;
    }

    /// <summary>
    /// The summary tables carry the account segments as ACTNUMBR_ columns, as many as the
    /// installation's account format has. The combined select must name the same columns in both
    /// parts, so the segment columns are read from the database through the open connection.
    /// </summary>
    public static List<TableMetadata> GetTables(DbConnection db)
    {
        var tables = new List<TableMetadata>
        {
            new TableMetadata(GetSummaryView(db), "svGLSum"),
            new TableMetadata("GL00100", "svGLSum", JoinMethod.Left, "ACTINDX", "ACTINDX")
        };

        return tables;
    }

    /// <summary>
    /// Open year rows get status 1 and history rows status 2, matching the "Document status" list
    /// items in GetFields.
    /// </summary>
    private static string GetSummaryView(DbConnection db)
    {
        var columns = new StringBuilder("ACTINDX, YEAR1, PERIODID, ACCATNUM, PERDBLNC, CRDTAMNT, DEBITAMT");
        foreach (var segment in GetSegmentFields(db))
        {
            columns.Append(", " + segment);
        }

        var sql = new StringBuilder();
        sql.Append("select " + columns + ", 1 as ASI_Document_Status from GL10110 with (NOLOCK) ");
        sql.Append("union all select " + columns + ", 2 as ASI_Document_Status from GL10111 with (NOLOCK)");
        return sql.ToString();
    }

    /// <summary>
    /// Segments 1 through 11 are checked in GL10110; a missing one is skipped without error.
    /// </summary>
    private static List<string> GetSegmentFields(DbConnection db)
    {
        var tableFields = DatabaseHelper.GetTableFieldNames(db, "GL10110");
        var segments = new List<string>();
        for (var x = 1; x <= 11; x++)
        {
            var fieldName = $"ACTNUMBR_{x}";
            if (tableFields.Contains(fieldName))
            {
                segments.Add(fieldName);
            }
        }

        return segments;
    }

    /// <summary>
    /// Account index, year and period form the key. The account master columns come from the left
    /// join, so they are null when a summary row has no GL00100 account.
    /// </summary>
    public static FieldMetadataResponse GetFields(DbConnection db)
    {
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("", "Account number", FieldType.Text, true)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svGLSum.ACTINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            },
            new FieldMetadata("GL00100", "ACTDESCR", "Account description", FieldType.Text, true),
            new FieldMetadata("svGLSum", "YEAR1", "Year", FieldType.Numeric, 2, true) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("svGLSum", "PERIODID", "Period", FieldType.Numeric, 3, true) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("svGLSum", "DEBITAMT", "Debit amount", FieldType.Decimal, true),
            new FieldMetadata("svGLSum", "CRDTAMNT", "Credit amount", FieldType.Decimal, true),
            new FieldMetadata("svGLSum", "PERDBLNC", "Period balance", FieldType.Decimal, true),
            new FieldMetadata("svGLSum", "ACTINDX", "Account index", FieldType.Numeric, 1) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("svGLSum", "ACCATNUM", "Category number", FieldType.Numeric) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("", "Category", FieldType.Text)
            {
                Script = "isnull((select top 1 rtrim(ACCATDSC) from GL00102 where ACCATNUM = svGLSum.ACCATNUM),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            },
            new FieldMetadata("svGLSum", "ASI_Document_Status", "Document status", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Open"),
                    new FieldListItemMetadata(2, "History")
                }
            },
            new FieldMetadata("GL00100", "ACTALIAS", "Account alias", FieldType.Text),
            new FieldMetadata("GL00100", "ACCTTYPE", "Account type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Posting account"),
                    new FieldListItemMetadata(2, "Unit account"),
                    new FieldListItemMetadata(3, "Posting allocation account"),
                    new FieldListItemMetadata(4, "Unit allocation account")
                }
            },
            new FieldMetadata("GL00100", "PSTNGTYP", "Posting type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Balance sheet"),
                    new FieldListItemMetadata(1, "Profit and loss")
                }
            },
            new FieldMetadata("GL00100", "ACTIVE", "Active", FieldType.Boolean)
        };

        // The segments offered are the ones GetTables puts in the combined select.
        foreach (var segment in GetSegmentFields(db))
        {
            fields.Add(new FieldMetadata("svGLSum", segment, $"Segment {segment.Substring("ACTNUMBR_".Length)}", FieldType.Text));
        }

        return new FieldMetadataResponse { Fields = fields };
    }
}
