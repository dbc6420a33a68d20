/*
 * Describes the multilevel-query entity in the same shape as the distribution query, but against
 * table AAG00310. The field-number switch, the one-table list and the field list must name the
 * same columns to stay consistent, and none of them holds state.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting
{
    public static class AaMultilevelQuery
    {
        public static System.Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // 22379 is also handled by the distribution-query lookup, where it resolves to
            // AAG00300; here it resolves to AAG00310, so the entity key, not the number alone,
            // decides the table. Unknown numbers return null.
            return fieldNumber switch
            {
                22379 => new System.Tuple<string, string>("AAG00310", "aaMatchType"),
                22495 => new System.Tuple<string, string>("AAG00310", "aaMLQueryDescr"),
                22496 => new System.Tuple<string, string>("AAG00310", "aaMLQuery"),
                22497 => new System.Tuple<string, string>("AAG00310", "aaMLQueryID"),
                _ => null,
            };
        }

        public static List<TableMetadata> GetTables()
        {
            // A single base table with no joins, since every field below comes from AAG00310.
            return
            [
                new TableMetadata("AAG00310")
            ];
        }

        public static FieldMetadataResponse GetFields()
        {
            // The match-type list maps stored values 1 and 2 to "Match all" and "Match 1 or more",
            // and the ID field carries its summary method as the string "Sum".
            List<FieldMetadata> fields =
            [
                new FieldMetadata("AAG00310", "aaMLQuery", "Query ID", FieldType.String, 1),
                new FieldMetadata("AAG00310", "aaMLQueryDescr", "Description", FieldType.String),
                new FieldMetadata("AAG00310", "aaMatchType", "Search type", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Match all"),
                        new FieldListItemMetadata(2, "Match 1 or more")
                    ]
                },
                new FieldMetadata("AAG00310", "aaMLQueryID", "MLQ query ID", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                }
            ];

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
