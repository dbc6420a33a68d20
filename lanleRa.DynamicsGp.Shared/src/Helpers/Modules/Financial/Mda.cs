/*
 * Describes the "gl-mda" entity for the query builder: a field-number lookup, three joined tables,
 * and the selectable fields with their labels, types and list values. Lines come from DTA10200,
 * which gains group columns from DTA10100 and account data from GL00100, so every field names one
 * of these tables or is computed from a joined row. The pairs in the field-number map use the same
 * table and column names as the field list. The computed account number appears in both with an
 * empty table name and its label.
 */
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial;
public static class Mda
{
    /// <summary>
    /// Maps each known field number to a (table, column) pair. The computed account number has no
    /// table, so 24616 returns an empty table name with the label "Account number", which is the
    /// same pair the scripted field below uses. Any other number returns null.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        return fieldNumber switch
        {
            24602 => new Tuple<string, string>("DTA10200", "ACTINDX"),
            24616 => new Tuple<string, string>("", "Account number"),
            24606 => new Tuple<string, string>("DTA10200", "DOCNUMBR"),
            24615 => new Tuple<string, string>("DTA10200", "CODEAMT"),
            24612 => new Tuple<string, string>("DTA10200", "CODEID"),
            24605 => new Tuple<string, string>("DTA10100", "DTA_GL_Reference"),
            24608 => new Tuple<string, string>("DTA10100", "GROUPAMT"),
            24604 => new Tuple<string, string>("DTA10200", "GROUPID"),
            24613 => new Tuple<string, string>("DTA10200", "POSTDESC"),
            24614 => new Tuple<string, string>("DTA10200", "DTAQNTY"),
            24601 => new Tuple<string, string>("DTA10200", "DTAREF"),
            24600 => new Tuple<string, string>("DTA10200", "DTASERIES"),
            24609 => new Tuple<string, string>("DTA10100", "JRNENTRY"),
            24611 => new Tuple<string, string>("DTA10100", "PSTGSTUS"),
            24607 => new Tuple<string, string>("DTA10200", "RMDTYPAL"),
            24603 => new Tuple<string, string>("DTA10200", "SEQNUMBR"),
            24610 => new Tuple<string, string>("DTA10200", "TRXDATE"),
            _ => null
        };
    }

    /// <summary>
    /// The first entry is the base table and has no join. Each later entry names DTA10200 as the
    /// table it joins to.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        // DTA10100 is joined on five pairs of columns given as parent then child: series, reference,
        // account index, sequence number and group ID. The inner joins drop lines without a matching group
        // row or account.
        List<TableMetadata> tables = new List<TableMetadata>
        {
            new TableMetadata("DTA10200"),
            new TableMetadata("DTA10100", "DTA10200", JoinMethod.Inner,
                new[] { "DTASERIES", "DTASERIES", "DTAREF", "DTAREF", "ACTINDX", "ACTINDX", "SEQNUMBR", "SEQNUMBR", "GROUPID", "GROUPID" }),
            new TableMetadata("GL00100", "DTA10200", JoinMethod.Inner, "ACTINDX", "ACTINDX")
        };
        return tables;
    }

    public static FieldMetadataResponse GetFields()
    {
        // The account number script reads GL00100.ACTINDX, so it depends on the inner join in
        // GetTables. It takes the first GL00105 row with that index, trims it, and gives '' when
        // no row matches. Account index, sequence number and document type are averaged; the
        // literal "Average" and nameof(SummaryMethod.Average) give the same string. The series
        // list starts at 1 for All, while posting status starts at 0 for Unposted, so a stored 2
        // reads as Financial in one field and Posted with error in the other.
        List<FieldMetadata> fields = new List<FieldMetadata>
        {
            new FieldMetadata("DTA10200", "GROUPID", "Group ID", FieldType.Text, 4, true),
            new FieldMetadata("DTA10200", "DOCNUMBR", "Document number", FieldType.Text, true),
            new FieldMetadata("DTA10100", "JRNENTRY", "Journal entry", FieldType.Numeric, true),
            new FieldMetadata("DTA10200", "TRXDATE", "Transaction date", FieldType.Date, true),
            new FieldMetadata("DTA10200", "CODEID", "Code ID", FieldType.Text, 5, true),
            new FieldMetadata("DTA10200", "DTAQNTY", "Quantity", FieldType.Quantity, true),
            new FieldMetadata("DTA10200", "CODEAMT", "Amount", FieldType.Decimal, true),
            new FieldMetadata("", "Account number", FieldType.Text)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = GL00100.ACTINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            },
            new FieldMetadata("DTA10200", "DTAREF", "Reference", FieldType.Text, 2),
            new FieldMetadata("DTA10200", "ACTINDX", "Account index", FieldType.Numeric, 6)
            {
                SummaryMethod = "Average"
            },
            new FieldMetadata("DTA10200", "SEQNUMBR", "Sequence number", FieldType.Numeric, 3)
            {
                SummaryMethod = "Average"
            },
            new FieldMetadata("DTA10100", "DTA_GL_Reference", "GL reference", FieldType.Text),
            new FieldMetadata("DTA10200", "RMDTYPAL", "Document type", FieldType.Numeric)
            {
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("DTA10100", "GROUPAMT", "Group amount", FieldType.Decimal),
            new FieldMetadata("DTA10200", "POSTDESC", "Posting description", FieldType.Text),

            new FieldMetadata("DTA10200", "DTASERIES", "Series", FieldType.List, 1)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "All"),
                    new FieldListItemMetadata(2, "Financial"),
                    new FieldListItemMetadata(3, "Sales"),
                    new FieldListItemMetadata(4, "Purchasing"),
                    new FieldListItemMetadata(5, "Inventory"),
                    new FieldListItemMetadata(6, "Payroll"),
                    new FieldListItemMetadata(7, "Project")
                }
            },
            new FieldMetadata("DTA10100", "PSTGSTUS", "Posting status", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unposted"),
                    new FieldListItemMetadata(1, "Posted"),
                    new FieldListItemMetadata(2, "Posted with error")
                }
            }
        };
        // Only Fields is set on the response. A new list is built on every call, so a caller can
        // change it without affecting later calls.
        return new FieldMetadataResponse { Fields = fields };
    }
}
