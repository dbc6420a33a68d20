/*
 * Routes analytical-accounting requests by entity key to the class for that entity, covering
 * field-number lookup, the table list and the field list. The three switches list the same eight
 * keys, so a new entity must be added to all three. String matching is exact and case-sensitive,
 * and an unknown key returns null.
 */
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting
{
    public static class AnalyticalAccounting
    {
        /// <summary>
        /// The lookup works in two levels. For example, ("aa-distribution-query", 22369) goes to
        /// AaDistributionQuery and returns ("AAG00300", "aaDistrQueryID"). The result is null for
        /// an unknown entity, for an unknown number, or for any number under "aa-transaction".
        /// </summary>
        public static System.Tuple<string, string> GetFieldName(string entity, int fieldNumber)
        {
            return entity switch
            {
                "aa-trx-dimension" => AaTrxDimension.GetFieldName(fieldNumber),
                "aa-trx-dimension-code" => AaTrxDimensionCode.GetFieldName(fieldNumber),
                "aa-accounting-class" => AaAccountingClass.GetFieldName(fieldNumber),
                "aa-tree" => AaTree.GetFieldName(fieldNumber),
                "aa-distribution-query" => AaDistributionQuery.GetFieldName(fieldNumber),
                "aa-multilevel-query" => AaMultilevelQuery.GetFieldName(fieldNumber),
                "aa-transaction" => AaTransaction.GetFieldName(fieldNumber),
                "aa-dimension-balance" => AaDimensionBalance.GetFieldName(fieldNumber),
                _ => null,
            };
        }

        /// <summary>
        /// Uses the same keys as GetFieldName and returns the entity's table list with its joins,
        /// or null for an unknown key.
        /// </summary>
        public static List<TableMetadata> GetTables(string entity)
        {
            return entity switch
            {
                "aa-trx-dimension" => AaTrxDimension.GetTables(),
                "aa-trx-dimension-code" => AaTrxDimensionCode.GetTables(),
                "aa-accounting-class" => AaAccountingClass.GetTables(),
                "aa-tree" => AaTree.GetTables(),
                "aa-distribution-query" => AaDistributionQuery.GetTables(),
                "aa-multilevel-query" => AaMultilevelQuery.GetTables(),
                "aa-transaction" => AaTransaction.GetTables(),
                "aa-dimension-balance" => AaDimensionBalance.GetTables(),
                _ => null,
            };
        }

        /// <summary>
        /// Returns the entity's field list wrapped in a response, or null for an unknown key, so
        /// callers must check the response itself for null.
        /// </summary>
        public static FieldMetadataResponse GetFields(string entity)
        {
            return entity switch
            {
                "aa-trx-dimension" => AaTrxDimension.GetFields(),
                "aa-trx-dimension-code" => AaTrxDimensionCode.GetFields(),
                "aa-accounting-class" => AaAccountingClass.GetFields(),
                "aa-tree" => AaTree.GetFields(),
                "aa-distribution-query" => AaDistributionQuery.GetFields(),
                "aa-multilevel-query" => AaMultilevelQuery.GetFields(),
                "aa-transaction" => AaTransaction.GetFields(),
                "aa-dimension-balance" => AaDimensionBalance.GetFields(),
                _ => null,
            };
        }
    }
}
