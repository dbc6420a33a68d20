/*
 * Describes the distribution-query entity for the metadata layer: it resolves numeric field
 * numbers to a table and column pair, names the one table the entity reads, and lists the fields
 * with their labels and types. All three methods use the same table name, AAG00300, and keep no
 * state, so they can be called in any order.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting
{
    public static class AaDistributionQuery
    {
        /// <summary>
        /// Each known number gets a new (table, column) tuple, for example 22369 gives ("AAG00300",
        /// "aaDistrQueryID"); any other number falls to the default arm and returns null, so
        /// callers must check for it.
        /// </summary>
        public static System.Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return fieldNumber switch
            {
                22367 => new System.Tuple<string, string>("AAG00300", "aaDistrQuery"),
                22368 => new System.Tuple<string, string>("AAG00300", "aaDistrQueryDescr"),
                22369 => new System.Tuple<string, string>("AAG00300", "aaDistrQueryID"),
                22379 => new System.Tuple<string, string>("AAG00300", "aaMatchType"),
                _ => null,
            };
        }

        /// <summary>
        /// One table and no join, because every field below reads from AAG00300.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            return
            [
                new TableMetadata("AAG00300")
            ];
        }

        public static FieldMetadataResponse GetFields()
        {
            // The aaMatchType list items pair the stored values 1 and 2 with their labels, and
            // Enum.GetName stores the summary method as its name string, "Sum".
            List<FieldMetadata> fields =
            [
                new FieldMetadata("AAG00300", "aaDistrQuery", "Query ID", FieldType.String, 1),
                new FieldMetadata("AAG00300", "aaDistrQueryDescr", "Description", FieldType.String),
                new FieldMetadata("AAG00300", "aaMatchType", "Search type", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Match all"),
                        new FieldListItemMetadata(2, "Match 1 or more")
                    ]
                },
                new FieldMetadata("AAG00300", "aaDistrQueryID", "Dist query ID", FieldType.Long, false)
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
