/*
 * Describes the Analytical Accounting tree entity to a metadata-driven query layer. GetFieldName
 * turns a numeric field number into a table and column pair, GetTables lists AAG00600 as the root
 * with AAG00400 joined to it, and GetFields lists the columns offered to users with their
 * captions, types and list values. The methods share no state and each call builds new objects.
 * They agree only through the table and column names they repeat, so renaming a column means
 * changing it in every method that names it.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting
{
    /// <summary>
    /// Tree entity over AAG00600, with the transaction dimension name joined in.
    /// </summary>
    public static class AaTree
    {
        /// <summary>
        /// Field 22183 maps to aaTreeInclAllRec, the same name the field list below uses.
        /// </summary>
        public static System.Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Each of the eight known numbers yields a new table and column pair that is also
            // listed in GetFields, and any other number falls to the discard arm and returns null.
            // 22128 points at AAG00400, not the root, so it resolves only when the join from
            // GetTables is part of the query.
            return fieldNumber switch
            {
                22087 => new System.Tuple<string, string>("AAG00600", "aaDimID"),
                22128 => new System.Tuple<string, string>("AAG00400", "aaTrxDim"),
                22181 => new System.Tuple<string, string>("AAG00600", "aaTreeMain"),
                22182 => new System.Tuple<string, string>("AAG00600", "aaLinkType"),
                22183 => new System.Tuple<string, string>("AAG00600", "aaTreeInclAllRec"),
                22184 => new System.Tuple<string, string>("AAG00600", "aaTreeDescr"),
                22185 => new System.Tuple<string, string>("AAG00600", "aaTreeID"),
                22186 => new System.Tuple<string, string>("AAG00600", "aaTree"),
                _ => null,
            };
        }

        /// <summary>
        /// Returns the root first and then the joined table, since the join entry refers to
        /// AAG00600 by name.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // A new list is built on every call, so a caller that changes it does not affect later
            // calls.
            List<TableMetadata> tables = [];

            // The root entry has no parent and no join columns.
            tables.Add(new TableMetadata("AAG00600"));
            // A left join on aaTrxDimID = aaDimID keeps trees whose dimension ID has no AAG00400
            // row, and aaTrxDim is then null.
            tables.Add(new TableMetadata("AAG00400", "AAG00600", JoinMethod.Left, ["aaTrxDimID", "aaDimID"]));

            return tables;
        }

        /// <summary>
        /// Only aaTreeID and aaDimID carry a summary method, stored as the string Enum.GetName
        /// gives, which here is "Sum".
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Link type values 1 to 9 are what the stored aaLinkType holds; the captions are only
            // labels.
            List<FieldMetadata> fields =
            [
                new FieldMetadata("AAG00600", "aaTree", "Tree", FieldType.String, 1),
                new FieldMetadata("AAG00600", "aaLinkType", "Tree type", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Account number"),
                        new FieldListItemMetadata(2, "Customer"),
                        new FieldListItemMetadata(3, "Employee"),
                        new FieldListItemMetadata(4, "Item"),
                        new FieldListItemMetadata(5, "Site"),
                        new FieldListItemMetadata(6, "Vendor"),
                        new FieldListItemMetadata(7, "Asset"),
                        new FieldListItemMetadata(8, "Book"),
                        new FieldListItemMetadata(9, "Trx dimension")
                    ]
                },
                new FieldMetadata("AAG00400", "aaTrxDim", "Transaction dimension", FieldType.String),
                new FieldMetadata("AAG00600", "aaTreeDescr", "Description", FieldType.String),
                new FieldMetadata("AAG00600", "aaTreeMain", "Main tree", FieldType.Boolean),
                new FieldMetadata("AAG00600", "aaTreeID", "Tree ID", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata("AAG00600", "aaDimID", "Dimension ID", FieldType.Long, false)
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata("AAG00600", "aaTreeInclAllRec", "Tree includes all records", FieldType.Boolean, false)
            ];

            // The list is wrapped as is, in the order written, with no sorting or filtering.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
