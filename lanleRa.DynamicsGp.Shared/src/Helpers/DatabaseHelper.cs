/*
 * Builds SQL Server connections and runs catalog and data queries that list tables, views and
 * columns, and maps column type codes to FieldType values. GetDbConnection returns either a relay
 * connection or a SqlConnection built from the service and credential dictionaries. The other
 * methods take that DbConnection and send their SQL through GetDataSet or GetSingleValue, which
 * open it if it is closed and turn failures into a non-DataSet result or null. Callers therefore
 * see errors as empty lists, false or dropped fields, not as exceptions. Optional filters drop
 * tables with no rows and columns holding only blank values, at the cost of one extra query per
 * table or column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.DynamicsSL.Shared.Models;
using lanleRa.Gateway.Client;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using Microsoft.Data.SqlClient;

namespace lanleRa.DynamicsGp.Shared.Helpers
{
    public static class DatabaseHelper
    {
        /// <summary>
        /// A non-blank company replaces the service's Database entry. A credential Type of "Relay"
        /// returns a GatewaySqlConnection that uses only the token. Otherwise a SqlConnection is
        /// built with a 30-second connect timeout. Missing Database, Server, Username, Password or
        /// Token keys throw KeyNotFoundException when they are needed.
        /// </summary>
        public static DbConnection GetDbConnection(string company, Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            var database = string.IsNullOrWhiteSpace(company) ? service["Database"] : company;
            if (credentials.TryGetValue("Type", out var type) && type == "Relay")
                return new GatewaySqlConnection(credentials["Token"], database);

            var port = service.ContainsKey("Port") ? service["Port"] : null;
            return new SqlConnection(GetConnectionString(service["Server"], port, database, credentials["Username"], credentials["Password"], 30));
        }

        /// <summary>
        /// Produces a T-SQL string literal by doubling embedded quotes, so O'Neil becomes
        /// 'O''Neil'. Null and empty both give the empty literal ''.
        /// </summary>
        public static string FormatString(string value)
        {
            return !string.IsNullOrEmpty(value) ? $"'{value.Replace("'", "''")}'" : "''";
        }

        public static List<string> GetTables(DbConnection db, bool removeEmpty, bool? includeViews)
        {
            // Only an explicit false excludes views. A null includeViews is treated like true.
            var sql = includeViews == false ? "select name from sysobjects where xtype = 'U'" : "select name from sysobjects where xtype in ('U', 'V')";
            var results = GetDataSet(db, sql);

            // A failed query comes back from GetDataSet as an exception object, which yields an
            // empty list here.
            if (!(results is DataSet r))
                return [];

            var tables = r.Tables[0].Rows.Cast<DataRow>().Select(table => table["name"].ToString()).ToList();
            // The name autotemp is dropped in any letter case.
            tables = tables.Where(table => table.ToLowerInvariant() != "autotemp").ToList();

            // With removeEmpty, each table costs one extra TableHasRecords query on the same
            // connection.
            return !removeEmpty ? tables : tables.Where(table => TableHasRecords(db, table)).ToList();
        }

        public static List<string> GetViews(DbConnection db, bool removeEmpty)
        {
            const string sql = "select name from sysobjects where xtype = 'V'";
            var results = GetDataSet(db, sql);

            if (!(results is DataSet r))
                return [];

            var views = r.Tables[0].Rows.Cast<DataRow>().Select(table => table["name"].ToString()).ToList();
            views = views.Where(table => table.ToLowerInvariant() != "autotemp").ToList();

            return !removeEmpty ? views : views.Where(table => TableHasRecords(db, table)).ToList();
        }

        /// <summary>
        /// Strips the first six characters of entity to get the table name, so entity must be at
        /// least six characters long or Substring throws. Each surviving column becomes a
        /// FieldMetadata whose name and label are both the column name.
        /// </summary>
        public static FieldMetadataResponse GetTableFields(Dictionary<string, string> service, Dictionary<string, string> credentials, string company, string entity, bool removeBlankStrings, bool removeBlankDates, bool removeBlankNumbers, bool removeBlobs)
        {
            using (var connection = GetDbConnection(company, service, credentials))
            {
                var table = entity.Substring(6);
                var dataFields = GetTableFields(connection, table, removeBlankStrings, removeBlankDates, removeBlankNumbers, removeBlobs);
                var fields = new List<FieldMetadata>();

                foreach (var dataField in dataFields)
                {
                    var fieldType = GetFieldType(dataField.Type);
                    var field = new FieldMetadata(dataField.Name, dataField.Name, fieldType, false);
                    fields.Add(field);
                }

                return new FieldMetadataResponse
                {
                    Fields = fields
                };
            }
        }

        /// <summary>
        /// Maps sys.columns system_type_id codes to FieldType. Any code not listed falls back to
        /// String, so AddTableField treats it with the string blank check.
        /// </summary>
        private static FieldType GetFieldType(int type)
        {
            switch (type)
            {
                case 40: // date
                case 42:
                case 43:
                case 58:
                case 61:
                    return FieldType.Date;
                case 41: // time
                    return FieldType.Time;
                case 35:
                case 99: // ntext
                    return FieldType.Description;
                case 48:
                case 104:
                    return FieldType.Bool;
                case 52: // smallint
                case 56:
                case 127:
                    return FieldType.Int;
                case 59: // real
                case 60: // money
                case 62:
                case 106: // decimal
                case 108: // numeric
                case 122: // smallmoney
                    return FieldType.Float;
                case 165:
                case 173:
                    return FieldType.Base64Binary;
                default:
                    return FieldType.String;
            }
        }

        /// <summary>
        /// Uses the same two codes that GetFieldType maps to Base64Binary.
        /// </summary>
        private static bool IsBlob(int type)
        {
            return type == 165 || type == 173;
        }

        private static List<DatabaseField> GetTableFields(DbConnection db, string table, bool removeBlankStrings, bool removeBlankDates, bool removeBlankNumbers, bool removeBlobs)
        {
            // Ordering by column_id returns the columns in their declared table order.
            var sql = "select name, system_type_id from sys.columns where object_id = OBJECT_ID(" + FormatString(table) + ") order by column_id";
            object results = GetDataSet(db, sql);
            var fields = new List<DatabaseField>();

            if (!(results is DataSet r) || r.Tables.Count <= 0 || r.Tables[0].Rows.Count <= 0)
                return fields;

            foreach (DataRow row in r.Tables[0].Rows)
            {
                var field = row["name"].ToString();
                // system_type_id is read through its string form and parsed as an int.
                var type = int.Parse(row["system_type_id"].ToString());

                if (!AddTableField(db, table, field, type, removeBlankStrings, removeBlankDates, removeBlankNumbers, removeBlobs))
                    continue;

                var databaseField = new DatabaseField
                {
                    Name = field,
                    Type = type
                };
                fields.Add(databaseField);
            }

            return fields;
        }

        /// <summary>
        /// Decides whether a column is kept. The two DEX_ROW columns are always dropped, and blob
        /// columns are dropped when removeBlobs is set. If no blank filter is set, the method
        /// returns before issuing any data query. Otherwise Date, Float, String and Description
        /// columns are probed only when their own flag is set, and Int, Bool, Time and binary
        /// columns are always kept.
        /// </summary>
        private static bool AddTableField(DbConnection db, string table, string field, int type, bool removeBlankStrings, bool removeBlankDates, bool removeBlankNumbers, bool removeBlobs)
        {
            if (field == "DEX_ROW_ID" || field == "DEX_ROW_TS")
                return false;

            if (removeBlobs && IsBlob(type))
                return false;

            if (!removeBlankStrings && !removeBlankDates && !removeBlankNumbers)
                return true;

            var fieldType = GetFieldType(type);

            bool result;
            switch (fieldType)
            {
                case FieldType.Date:
                    result = !removeBlankDates || HasNonEmptyDates(db, table, field);
                    break;
                case FieldType.Float:
                    result = !removeBlankNumbers || HasNonEmptyNumbers(db, table, field);
                    break;
                case FieldType.String:
                    result = !removeBlankStrings || HasNonEmptyStrings(db, table, field);
                    break;
                case FieldType.Description:
                    // Description columns take the isText path, because that case groups the two
                    // long-text codes.
                    result = !removeBlankStrings || HasNonEmptyStrings(db, table, field, isText: true);
                    break;
                default:
                    result = true;
                    break;
            }

            return result;
        }

        public static List<string> GetTableFieldNames(DbConnection db, string table)
        {
            // Unlike the private GetTableFields, this query asks for no column_id ordering.
            var sql = "select name from sys.columns where object_id = OBJECT_ID(" + FormatString(table) + ")";
            object results = GetDataSet(db, sql);
            var fields = new List<string>();

            if (!(results is DataSet r))
                return fields;

            if (r.Tables.Count > 0 && r.Tables[0].Rows.Count > 0)
                fields.AddRange(r.Tables[0].Rows.Cast<DataRow>().Select(row => row[0].ToString()));

            return fields;
        }

        public static bool TableExists(DbConnection db, string name)
        {
            return ObjectExists(db, name, "U");
        }

        private static bool ObjectExists(DbConnection db, string name, string type)
        {
            // The xtype and name values are both passed through FormatString, so they are embedded
            // as quoted literals.
            const string sql = "select * from sysobjects where xtype = {0} and name = {1}";
            object results = GetDataSet(db, string.Format(sql, FormatString(type), FormatString(name)));

            if (!(results is DataSet r))
                return false;

            return r.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// Runs any caller-supplied query and returns true when its result table has at least one
        /// row. A query failure counts as false.
        /// </summary>
        public static bool RecordExists(DbConnection db, string sql)
        {
            object results = GetDataSet(db, sql);

            return results is DataSet r && r.Tables.Count != 0 && r.Tables[0].Rows.Count > 0;
        }

        private static bool TableHasRecords(DbConnection db, string table)
        {
            // The inner top 1 caps the count at 0 or 1, so the database stops after the first row.
            // When GetSingleValue returns null on error, Convert.ToInt32 gives 0 and the table
            // counts as empty.
            var sql = $"select count(*) from (select top 1 * from {QuoteIdentifier(table)}) A";
            var count = Convert.ToInt32(GetSingleValue(db, sql));
            return count > 0;
        }

        private static bool HasNonEmptyStrings(DbConnection db, string table, string field, bool isText = false)
        {
            var column = QuoteIdentifier(field);
            // rtrim makes all-space values count as blank. NULL values also fail the != comparison
            // and are skipped. text and ntext do not accept rtrim directly, so they are cast first.
            var value = isText ? $"cast({column} as nvarchar(max))" : column;
            var sql = $"select top 1 {column} from {QuoteIdentifier(table)} where rtrim({value}) != ''";

            var results = GetSingleValue(db, sql);
            return results != null;
        }

        private static bool HasNonEmptyDates(DbConnection db, string table, string field)
        {
            var column = QuoteIdentifier(field);
            // Both the 1900-01-01 value and NULL fail this filter, so a column holding only those
            // counts as blank.
            var sql = $"select top 1 {column} from {QuoteIdentifier(table)} where {column} != '1900-01-01'";

            var results = GetSingleValue(db, sql);
            return results != null;
        }

        private static bool HasNonEmptyNumbers(DbConnection db, string table, string field)
        {
            var column = QuoteIdentifier(field);
            // Zero and NULL both count as blank numbers.
            var sql = $"select top 1 {column} from {QuoteIdentifier(table)} where {column} != 0";

            var results = GetSingleValue(db, sql);
            return results != null;
        }

        /// <summary>
        /// Returns a DataSet holding exactly one table on success, or the caught exception object
        /// on failure, so callers must type-test the result. Parameters are attached through the
        /// provider-neutral CreateParameter, so both connection kinds accept them. The connection
        /// is opened only when closed, and it is closed again after a successful read.
        /// </summary>
        public static object GetDataSet(DbConnection db, string sql, params (string Name, object Value)[] parameters)
        {
            try
            {
                if (db.State == ConnectionState.Closed)
                    db.Open();

                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = sql;
                    // CommandTimeout is in seconds.
                    cmd.CommandTimeout = 1000;
                    foreach (var (name, value) in parameters)
                    {
                        var parameter = cmd.CreateParameter();
                        parameter.ParameterName = name;
                        parameter.Value = value;
                        cmd.Parameters.Add(parameter);
                    }

                    var ds = new DataSet();
                    var table = new DataTable();

                    using (var rdr = cmd.ExecuteReader())
                    {
                        table.Load(rdr);

                        ds.Tables.Add(table);
                        db.Close();

                        return ds;
                    }
                }
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null on error. It also returns null when
        /// no row matches, which the HasNonEmpty checks rely on. Unlike GetDataSet, it leaves the
        /// connection open.
        /// </summary>
        public static object GetSingleValue(DbConnection db, string sql)
        {
            try
            {
                if (db.State == ConnectionState.Closed)
                    db.Open();

                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string GetConnectionString(string server, string port, string database, string username, string password, int timeout)
        {
            // The IP test runs before the port is appended, because a value like server,1433 would
            // not parse as an address.
            var ipAddress = IsServerIpAddress(server);
            if (!string.IsNullOrWhiteSpace(port))
                server = server + "," + port;
            // Server/Database and Data Source/Initial Catalog are equivalent SqlClient keywords,
            // so both branches target the same server and database.
            if (!ipAddress)
                return $"Server={server};Database={database};User ID={username};Password={password};Connection Timeout={timeout};TrustServerCertificate=True";
            return $"Data Source={server};Initial Catalog={database};User ID={username};Password={password};Connection Timeout={timeout};TrustServerCertificate=True";
        }

        private static bool IsServerIpAddress(string server)
        {
            return IPAddress.TryParse(server, out _);
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps a name in brackets and doubles any closing bracket, so a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
