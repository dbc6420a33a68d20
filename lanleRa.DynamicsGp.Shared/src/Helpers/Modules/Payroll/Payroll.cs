/*
 * Routes payroll metadata requests, keyed by an entity string such as "upr-employee", to the
 * matching Employee, EmployeeSummary or PayrollTransaction helper. Each method returns null when
 * the entity matches no case, so callers must check for null. Current and history payroll
 * transactions share one helper, told apart by separate table and field methods or a history flag.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Payroll
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Threading.Tasks;
    using lanleRa.Microservice.Shared.Query;
    using lanleRa.Microservice.Shared.Response;

    public static class Payroll
    {
        /// <summary>
        /// Both transaction entities map to the same field-name lookup, so a field number resolves
        /// the same way for current and history data.
        /// </summary>
        public static Tuple<string, string> GetFieldName(string entity, int fieldNumber)
        {
            return entity switch
            {
                "upr-employee" => Employee.GetFieldName(fieldNumber),
                "upr-employee-summary" => EmployeeSummary.GetFieldName(fieldNumber),
                "upr-payroll-trx" => PayrollTransaction.GetFieldName(fieldNumber),
                "upr-payroll-trx-hist" => PayrollTransaction.GetFieldName(fieldNumber),
                _ => null
            };
        }

        public static List<TableMetadata> GetTables(string entity)
        {
            return entity switch
            {
                "upr-employee" => Employee.GetTables(),
                "upr-employee-summary" => EmployeeSummary.GetTables(),
                "upr-payroll-trx" => PayrollTransaction.GetTables(),
                "upr-payroll-trx-hist" => PayrollTransaction.GetHistoryTables(),
                _ => null
            };
        }

        /// <summary>
        /// Only the two transaction entities can be split; employee entities return null just like
        /// unknown names. The flag passed is true for history and false for current transactions.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db, string entity)
        {
            return entity switch
            {
                "upr-payroll-trx" => await PayrollTransaction.GetSplitQueryRestrictions(db, false),
                "upr-payroll-trx-hist" => await PayrollTransaction.GetSplitQueryRestrictions(db, true),
                _ => null
            };
        }

        public static FieldMetadataResponse GetFields(string entity, Dictionary<string, string> service,
            Dictionary<string, string> credentials)
        {
            // The connection is disposed when the method returns, whatever the entity, and only
            // the employee case reads from it.
            using var db = DatabaseHelper.GetDbConnection(null, service, credentials);

            return entity switch
            {
                "upr-employee" => Employee.GetFields(db),
                "upr-employee-summary" => EmployeeSummary.GetFields(),
                "upr-payroll-trx" => PayrollTransaction.GetFields(),
                "upr-payroll-trx-hist" => PayrollTransaction.GetHistoryFields(),
                _ => null
            };
        }
    }
}
