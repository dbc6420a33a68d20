/*
 * Describes analytical-accounting transactions: a base table, AAG30003, joined to header,
 * distribution, assignment, account and dimension-code tables, plus the fields read from them. Two
 * fields have no source column and are worked out by SQL scripts that name joined tables directly.
 * Those scripts work only while the tables they name stay in the join list. Field-number lookup is
 * not supported for this entity.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting
{
    public static class AaTransaction
    {
        /// <summary>
        /// Returns null for every number, so a field-number lookup for this entity always yields
        /// nothing.
        /// </summary>
        public static System.Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        public static List<TableMetadata> GetTables()
        {
            // The first entry has no parent or join and serves as the base that the later entries
            // join to.
            List<TableMetadata> tables = [];

            tables.Add(new TableMetadata("AAG30003"));
            // The join columns are given as a flat array read in pairs; this entry matches on
            // three pairs: distribution, header and assignment IDs.
            tables.Add(new TableMetadata("AAG30002", "AAG30003", JoinMethod.Inner, ["aaGLDistID", "aaGLDistID", "aaGLHdrID", "aaGLHdrID", "aaGLAssignID", "aaGLAssignID"]));
            tables.Add(new TableMetadata("AAG30001", "AAG30003", JoinMethod.Inner, ["aaGLDistID", "aaGLDistID", "aaGLHdrID", "aaGLHdrID"]));
            tables.Add(new TableMetadata("AAG30000", "AAG30003", JoinMethod.Inner, ["aaGLHdrID", "aaGLHdrID"]));
            // The account table joins through AAG30001 on ACTINDX, not to the base table, and as
            // an inner join it drops rows whose account index has no GL00100 match.
            tables.Add(new TableMetadata("GL00100", "AAG30001", JoinMethod.Inner, ["ACTINDX", "ACTINDX"]));
            // A left join keeps transaction rows that have no dimension code, so fields from
            // AAG00401 can come back empty. The code-ID pair names two different columns,
            // aaTrxDimCodeID and aaTrxCodeID.
            tables.Add(new TableMetadata("AAG00401", "AAG30003", JoinMethod.Left, ["aaTrxDimID", "aaTrxDimID", "aaTrxDimCodeID", "aaTrxCodeID"]));

            return tables;
        }

        public static FieldMetadataResponse GetFields()
        {

            // Each field names the table it reads from, and that table must appear in GetTables;
            // AAG30003 itself supplies none of these columns directly.
            List<FieldMetadata> fields =
            [
                new FieldMetadata("AAG30000", "JRNENTRY", "Journal entry", FieldType.Long, 1, true),
                new FieldMetadata("AAG30000", "aaTRXSource", "AA transaction source", FieldType.String, true),
                new FieldMetadata("AAG30002", "DEBITAMT", "Debit amount", FieldType.Currency, true),
                new FieldMetadata("AAG30002", "CRDTAMNT", "Credit amount", FieldType.Currency, true),
                new FieldMetadata("AAG30001", "ACTINDX", "Account index", FieldType.Long)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata("GL00100", "ACTDESCR", "Account description", FieldType.String),
                new FieldMetadata("AAG00401", "aaTrxDimCode", "Transaction dimension code", FieldType.String),
                new FieldMetadata("AAG00401", "aaTrxDimCodeDescr", "Description 1", FieldType.String, false),
                new FieldMetadata("AAG30000", "YEAR1", "Year", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata("AAG30000", "aaGLTRXSource", "Transaction source", FieldType.String, false),
                new FieldMetadata("AAG30001", "aaChangeDate", "Change date", FieldType.Date, false),
                new FieldMetadata("AAG30001", "aaChangeTime", "Change time", FieldType.Time, false),
                new FieldMetadata("AAG30002", "ORDBTAMT", "Originating debit amount", FieldType.Currency, false),
                new FieldMetadata("AAG30002", "ORCRDAMT", "Originating credit amount", FieldType.Currency, false),
                new FieldMetadata("AAG30002", "DistRef", "Distribution reference", FieldType.String, false),
                new FieldMetadata(string.Empty, "Account number", FieldType.String, false)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = GL00100.ACTINDX),'')",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("AAG30000", "Ledger_ID", "Reporting ledger", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(string.Empty, "Assignment percentage", FieldType.Float, false)
                {
                    Script = "AAG30002.aaAssignedPercent / 10000.0",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                }
            ];

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
