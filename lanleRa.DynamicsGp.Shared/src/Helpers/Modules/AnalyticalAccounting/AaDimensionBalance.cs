/*
 * Describes one report over the analytical accounting tables: which column a field number means,
 * how its tables are joined, and which fields it shows. GetFieldName and GetFields use the same
 * table and column names, so a field number resolves to a GetFields entry with that pair. For the
 * two script fields, the pair is an empty table name plus the field's display name. Every table
 * named in GetFields, apart from the empty one, is joined in GetTables. The class keeps no state,
 * and each call builds new objects, so the methods can be called in any order.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting;

public static class AaDimensionBalance
{
    /// <summary>
    /// Fields 14 and 22222 have an empty table name because their values come from the SQL scripts
    /// in GetFields, not a stored column. Unlisted numbers return null.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // Example: 474 gives ("AAG30002", "DEBITAMT"), which is the same pair as the Debit amount
        // entry in GetFields. 14 gives ("", "Account number"), which matches the script field of
        // that name.
        return fieldNumber switch
        {
            14 => new Tuple<string, string>("", "Account number"),
            17 => new Tuple<string, string>("GL00100", "ACTDESCR"),
            74 => new Tuple<string, string>("AAG30000", "JRNENTRY"),
            474 => new Tuple<string, string>("AAG30002", "DEBITAMT"),
            475 => new Tuple<string, string>("AAG30002", "CRDTAMNT"),
            1095 => new Tuple<string, string>("AAG30000", "YEAR1"),
            2963 => new Tuple<string, string>("AAG30001", "ACTINDX"),
            3540 => new Tuple<string, string>("AAG30002", "DistRef"),
            3862 => new Tuple<string, string>("AAG30002", "ORCRDAMT"),
            3863 => new Tuple<string, string>("AAG30002", "ORDBTAMT"),
            22134 => new Tuple<string, string>("AAG00401", "aaTrxDimCode"),
            22143 => new Tuple<string, string>("AAG00401", "aaTrxDimCodeDescr"),
            22222 => new Tuple<string, string>("", "Assignment percentage"),
            22541 => new Tuple<string, string>("AAG30000", "aaGLTRXSource"),
            22542 => new Tuple<string, string>("AAG30000", "aaTRXSource"),
            22634 => new Tuple<string, string>("AAG30001", "aaChangeDate"),
            22635 => new Tuple<string, string>("AAG30001", "aaChangeTime"),
            _ => null
        };
    }

    /// <summary>
    /// AAG30003 is the base table. Every other table joins to it, except GL00100, which joins
    /// through AAG30001. Each column array lists names in pairs, so six names give three join
    /// conditions.
    /// </summary>
    public static List<TableMetadata> GetTables() // tables
    {
        // AAG30003 uses the one-argument constructor and carries no join columns, like the single
        // table in AaAccountingClass.
        var tableMetaDataList = new List<TableMetadata>();
        tableMetaDataList.Add(new TableMetadata("AAG30003"));
        // All three ID pairs must match, so an AAG30002 row joins only the AAG30003 row with the
        // same distribution, header and assignment IDs.
        tableMetaDataList.Add(new TableMetadata("AAG30002", "AAG30003", JoinMethod.Inner,
            new[] { "aaGLDistID", "aaGLDistID", "aaGLHdrID", "aaGLHdrID", "aaGLAssignID", "aaGLAssignID" }));
        // AAG30001 matches on distribution and header IDs only. If several AAG30003 rows share
        // those two IDs, each of them joins the same AAG30001 row.
        tableMetaDataList.Add(new TableMetadata("AAG30001", "AAG30003", JoinMethod.Inner,
            new[] { "aaGLDistID", "aaGLDistID", "aaGLHdrID", "aaGLHdrID" }));
        // Header rows match on the header ID alone, so every distribution under one header repeats
        // the same AAG30000 columns.
        tableMetaDataList.Add(new TableMetadata("AAG30000", "AAG30003", JoinMethod.Inner,
            new[] { "aaGLHdrID", "aaGLHdrID" }));
        // Inner join, so a row whose ACTINDX has no GL00100 record drops out of the report.
        tableMetaDataList.Add(new TableMetadata("GL00100", "AAG30001", JoinMethod.Inner, new[] { "ACTINDX", "ACTINDX" }));
        // Left join, so rows without a matching transaction dimension code stay in the report with
        // empty AAG00401 columns.
        tableMetaDataList.Add(new TableMetadata("AAG00401", "AAG30003", JoinMethod.Left,
            new[] { "aaTrxDimID", "aaTrxDimID", "aaTrxDimCodeID", "aaTrxCodeID" }));

        // No entry in GetFields reads a column from AAG30003 directly. It serves only as the table
        // the others join through.
        return tableMetaDataList;
    }

    /// <summary>
    /// Only the three Int fields set SummaryMethod to None. The Double amounts keep whatever the
    /// constructor sets. ACTINDX carries key number 1.
    /// </summary>
    public static FieldMetadataResponse GetFields() // metadata
    {
        // The Account number script refers to GL00100.ACTINDX, so it depends on the GL00100 join
        // in GetTables. It takes the first ACTNUMST from GL00105 with trailing spaces trimmed, or
        // an empty string if there is none. The percentage script divides by 10000.0, so SQL uses
        // non-integer division: a stored 12345 gives 1.2345, not 1.
        var movementData = new FieldMetadataResponse
        {
            Fields = new List<FieldMetadata>
            {
                new FieldMetadata("AAG30002", "DEBITAMT", "Debit amount", FieldType.Double, true),
                new FieldMetadata("AAG30002", "CRDTAMNT", "Credit amount", FieldType.Double, true),
                new FieldMetadata("AAG30001", "ACTINDX", "Account index", FieldType.Int, keyNumber: 1, true) {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new FieldMetadata("GL00100", "ACTDESCR", "Account description", FieldType.String, true),
                new FieldMetadata("AAG00401", "aaTrxDimCode", "Transaction dimension code", FieldType.String, true),
                new FieldMetadata("AAG00401", "aaTrxDimCodeDescr", "Description 1", FieldType.String, true),
                new FieldMetadata("AAG30000", "JRNENTRY", "Journal entry", FieldType.Int, false) {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new FieldMetadata("AAG30000", "YEAR1", "Year", FieldType.Int, false) {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new FieldMetadata("AAG30000", "aaGLTRXSource", "Transaction source", FieldType.String),
                new FieldMetadata("AAG30000", "aaTRXSource", "AA transaction source", FieldType.String),
                new FieldMetadata("AAG30001", "aaChangeDate", "Change date", FieldType.DateTimeFormatted),
                new FieldMetadata("AAG30001", "aaChangeTime", "Change time", FieldType.TimeInMS),
                new FieldMetadata("AAG30002", "ORDBTAMT", "Originating debit amount", FieldType.Double),
                new FieldMetadata("AAG30002", "ORCRDAMT", "Originating credit amount", FieldType.Double),
                new FieldMetadata("AAG30002", "DistRef", "Distribution reference", FieldType.String),
                new FieldMetadata("", "Account number", FieldType.String) {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = GL00100.ACTINDX),'')",
                    ScriptLanguage = ScriptLanguage.Sql.ToString()
                },
                new FieldMetadata("", "Assignment percentage", FieldType.Percentage) {
                    Script = "AAG30002.aaAssignedPercent / 10000.0",
                    ScriptLanguage = ScriptLanguage.Sql.ToString()
                }
            }
        };

        // A new response and field list are built on each call, so changes a caller makes to them
        // do not reach later callers.
        return movementData;
    }
}
