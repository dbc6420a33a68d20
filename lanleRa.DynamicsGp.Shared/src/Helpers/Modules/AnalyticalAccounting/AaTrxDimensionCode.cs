/*
 * Describes transaction dimension codes: each code row in AAG00401 is joined to its parent
 * dimension in AAG00400 and, where one exists, to a row in AAG00401V that supplies the node. The
 * field-number switch and the field list both point into these three tables, so a column added to
 * one should be checked against the joins in GetTables.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting
{
    public static class AaTrxDimensionCode
    {
        public static System.Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Maps a field number to a (table, column) pair. Most numbers resolve to the code
            // table, but 22128 resolves to the joined AAG00400 and 22133 to AAG00401V. Unknown
            // numbers return null.
            return fieldNumber switch
            {
                378 => new System.Tuple<string, string>("AAG00401", "INACTIVE"),
                22128 => new System.Tuple<string, string>("AAG00400", "aaTrxDim"),
                22133 => new System.Tuple<string, string>("AAG00401V", "aaNode"),
                22134 => new System.Tuple<string, string>("AAG00401", "aaTrxDimCode"),
                22143 => new System.Tuple<string, string>("AAG00401", "aaTrxDimCodeDescr"),
                22144 => new System.Tuple<string, string>("AAG00401", "aaTrxDimCodeDescr2"),
                22147 => new System.Tuple<string, string>("AAG00401", "aaTrxDimID"),
                22149 => new System.Tuple<string, string>("AAG00401", "aaTrxDimCodeID"),
                _ => null,
            };
        }

        public static List<TableMetadata> GetTables()
        {
            // AAG00401 is the base; the other two tables join to it.
            List<TableMetadata> tables = [];

            tables.Add(new TableMetadata("AAG00401"));
            // This is an inner join on aaTrxDimID, so a code whose dimension ID has no AAG00400
            // row is left out.
            tables.Add(new TableMetadata("AAG00400", "AAG00401", JoinMethod.Inner, ["aaTrxDimID", "aaTrxDimID"]));
            // This left join matches on both the dimension ID and the code ID and keeps codes with
            // no AAG00401V row, so their node comes back empty.
            tables.Add(new TableMetadata("AAG00401V", "AAG00401", JoinMethod.Left, ["aaTrxDimID", "aaTrxDimID", "aaTrxDimCodeID", "aaTrxDimCodeID"]));

            return tables;
        }

        public static FieldMetadataResponse GetFields()
        {
            List<FieldMetadata> fields =
            [
                new FieldMetadata("AAG00400", "aaTrxDim", "Transaction dimension", FieldType.String, 1),
                new FieldMetadata("AAG00401", "aaTrxDimCode", "Transaction dimension code", FieldType.String, 2),
                new FieldMetadata("AAG00401", "aaTrxDimCodeDescr", "Description 1", FieldType.String),
                new FieldMetadata("AAG00401V", "aaNode", "Node", FieldType.String),
                new FieldMetadata("AAG00401", "INACTIVE", "Inactive", FieldType.Boolean),
                new FieldMetadata("AAG00401", "aaTrxDimID", "Transaction dimension ID", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata("AAG00401", "aaTrxDimCodeID", "Transaction dimension code ID", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata("AAG00401", "aaTrxDimCodeDescr2", "Description 2", FieldType.String, false)
            ];

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
