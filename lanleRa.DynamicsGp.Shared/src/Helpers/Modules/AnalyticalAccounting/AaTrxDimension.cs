/*
 * Describes the Analytical Accounting transaction dimension entity, which reads only AAG00400.
 * GetFieldName maps eleven field numbers to names, and GetFields lists the same eleven fields with
 * captions, types, list values and summary methods. One field, Decimal places, is computed by an
 * SQL expression rather than read from a column. Because that expression names AAG00400 directly,
 * it depends on GetTables returning that table under that name.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting
{
    /// <summary>
    /// Transaction dimension entity, all from AAG00400.
    /// </summary>
    public static class AaTrxDimension
    {
        /// <summary>
        /// Number 1310 returns an empty table name and the scripted field's caption, since that
        /// field has no column. Every other known number returns AAG00400 and a column, and an
        /// unknown number returns null.
        /// </summary>
        public static System.Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return fieldNumber switch
            {
                378 => new System.Tuple<string, string>("AAG00400", "INACTIVE"),
                1310 => new System.Tuple<string, string>(string.Empty, "Decimal places"),
                2404 => new System.Tuple<string, string>("AAG00400", "UOMSCHDL"),
                22088 => new System.Tuple<string, string>("AAG00400", "aaDontAskForNewCodes"),
                22128 => new System.Tuple<string, string>("AAG00400", "aaTrxDim"),
                22129 => new System.Tuple<string, string>("AAG00400", "aaDataType"),
                22142 => new System.Tuple<string, string>("AAG00400", "aaTrxDimDescr"),
                22145 => new System.Tuple<string, string>("AAG00400", "aaTrxDimDescr2"),
                22147 => new System.Tuple<string, string>("AAG00400", "aaTrxDimID"),
                22157 => new System.Tuple<string, string>("AAG00400", "aaAddCodesOnFly"),
                22159 => new System.Tuple<string, string>("AAG00400", "aaOrder"),
                _ => null,
            };
        }

        public static List<TableMetadata> GetTables()
        {
            // A single table with no joins, so every field and the Decimal places script resolve
            // against AAG00400 alone.
            return
            [
                new TableMetadata("AAG00400")
            ];
        }

        /// <summary>
        /// The three ID and count fields and the scripted field carry a Sum summary method, stored
        /// as the string "Sum" from Enum.GetName.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Data type codes 1 to 4 are the stored aaDataType values.
            List<FieldMetadata> fields =
            [
                new FieldMetadata("AAG00400", "aaTrxDim", "Transaction dimension", FieldType.String, 1),
                new FieldMetadata("AAG00400", "aaDataType", "Data type", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Alphanumeric"),
                        new FieldListItemMetadata(2, "Numeric"),
                        new FieldListItemMetadata(3, "Yes/no"),
                        new FieldListItemMetadata(4, "Date")
                    ]
                },
                new FieldMetadata("AAG00400", "aaTrxDimDescr", "Description 1", FieldType.String),
                new FieldMetadata("AAG00400", "INACTIVE", "Inactive", FieldType.Boolean),
                new FieldMetadata("AAG00400", "aaTrxDimID", "Transaction dimension ID", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata("AAG00400", "aaTrxDimDescr2", "Description 2", FieldType.String, false),
                new FieldMetadata("AAG00400", "aaOrder", "Order", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(string.Empty, "Decimal places", FieldType.Long, false)
                {
                    Script = "AAG00400.DECPLQTY - 1",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL),
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "AAG00400",
                    "UOMSCHDL",
                    "U of M schedule ID",
                    FieldType.String,
                    false
                ),
                new FieldMetadata("AAG00400", "aaAddCodesOnFly", "Create new codes on the fly", FieldType.Boolean, false),
                new FieldMetadata("AAG00400", "aaDontAskForNewCodes", "Create new codes in background", FieldType.Boolean, false)
            ];

            // Callers get a new response object with a newly built list on each call.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
