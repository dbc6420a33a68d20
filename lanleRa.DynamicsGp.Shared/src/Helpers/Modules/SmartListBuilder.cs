/*
 * Turns SmartList Builder definitions in the SLB tables of a system database into the service's
 * entity, table, field and restriction metadata, and into SQL expressions for single fields.
 * GetEntities names entities "slb-" plus SmartList_ID, and GetTables, the public GetFields
 * overload and GetRestrictions strip those four characters to get the ID back. GetTables aliases
 * each table T{Table_Number}, and field metadata, join fields, restrictions and GetFieldSql output
 * all refer to those aliases, so the naming must match everywhere. GetSummaryFieldSql rewrites
 * TXTFIELD on the field objects it is given, so a shared field list keeps the substituted text
 * afterward.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules
{
    public static class SmartListBuilder
    {
        /// <summary>
        /// FIELDTYPE codes as stored in the SmartList field rows. GetFieldType, GetFieldTypeEnum,
        /// GetDefaultValueSql and GetFieldMetadata branch on them, and most field queries leave out
        /// rows with FIELDTYPE 0.
        /// </summary>
        public const int SmartListFieldTypeIdInteger = 1;
        private const int SmartListFieldTypeIdLongInteger = 2;
        private const int SmartListFieldTypeIdDate = 3;
        private const int SmartListFieldTypeIdCurrency = 4;
        private const int SmartListFieldTypeIdString = 5;
        private const int SmartListFieldTypeIdBoolean = 6;
        private const int SmartListFieldTypeIdList = 7;
        private const int SmartListFieldTypeIdIndex = 8;
        private const int SmartListFieldTypeIdAccount = 9;
        private const int SmartListFieldTypeIdPhone = 10;
        private const int SmartListFieldTypeIdSsn = 11;
        private const int SmartListFieldTypeIdTime = 12;

        /// <summary>
        /// Summary_Method codes. GroupBy makes GetSummaryFieldSql emit the bare expression. Count
        /// turns account, note and percentage fields into plain integers in summary lists. The rest
        /// choose the aggregate in GetSummaryMethod.
        /// </summary>
        public const int SummaryMethodGroupBy = 1;
        private const int SummaryMethodSum = 2;
        public const int SummaryMethodCount = 3;
        private const int SummaryMethodAverage = 4;
        private const int SummaryMethodMax = 5;
        private const int SummaryMethodMin = 6;

        /// <summary>
        /// Lists each SmartList defined in SLB10000 of the service's "Database" as an entity. It is
        /// grouped by series name for product 0 and by product name otherwise. Returns null rather
        /// than an empty list when no DataSet or no table comes back, so callers must test for
        /// null. A missing "Database" key throws KeyNotFoundException.
        /// </summary>
        public static List<EntityMetadata> GetEntities(Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            var db = DatabaseHelper.GetDbConnection(null, service, credentials);
            // The table is qualified with the database name from the service settings, so the
            // connection's current database does not affect which list is read.
            var sql = $"select * from {service["Database"]}..SLB10000";
            // The result is cast with as, so anything other than a DataSet is handled the same as
            // no result.
            var dataSet = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (dataSet == null)
            {
                return null;
            }

            if (dataSet.Tables.Count <= 0)
            {
                return null;
            }

            var entities = new List<EntityMetadata>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                var id = row["SmartList_ID"]?.ToString()?.Trim();
                var alias = row["SmartList_Name"]?.ToString()?.Trim();

                // IDs with a leading dot get " (Modified)" on their display name. SmartListExists
                // builds IDs in that same dot-prefixed form.
                if (id.StartsWith("."))
                {
                    alias += " (Modified)";
                }

                // int.Parse throws on an empty or non-numeric value, which ends the whole listing
                // rather than skipping the row.
                var productId = int.Parse(row["PRODID"].ToString());
                var seriesNumber = int.Parse(row["Series_Number"].ToString());
                // Product 0 rows are grouped under their series name and any other product under
                // its product name. Both lookups receive the same "SmartList Builder" text.
                var group = productId == 0 ? ModuleHelper.GetSeriesName(seriesNumber, "SmartList Builder") : ModuleHelper.GetProductName(productId, "SmartList Builder");

                // The "slb-" prefix is exactly four characters, which is why the other entry
                // points get the ID back with Substring(4). For example, "slb-ABC" gives back
                // "ABC".
                var entity = new EntityMetadata("slb-" + id, alias, false, false)
                {
                    ItemName = row["SmartList_Item_Name"]?.ToString()?.Trim(),
                    Group = group
                };

                entities.Add(entity);
            }

            return entities;
        }

        /// <summary>
        /// Builds the table list for a SmartList entity, one TableMetadata per SLB10100 row, each
        /// aliased T{Table_Number}. A row becomes a union-all script when it has matched tables, a
        /// physical table when it names one, the stored TXTFIELD script, or an Extender script, and
        /// later rows may join to another alias. Any exception is reported to bugsnag when a client
        /// is given and is then rethrown, so callers still see the failure.
        /// </summary>
        public static List<TableMetadata> GetTables(string entity, string systemDatabase, DbConnection db, string company, Bugsnag.IClient bugsnag)
        {
            var tables = new List<TableMetadata>();

            try
            {
                // Substring(4) drops the "slb-" prefix and throws ArgumentOutOfRangeException for
                // an entity shorter than four characters.
                var smartListId = entity.Substring(4);

                // Get a list of the system SmartList table IDs
                var systemTables = GetSystemTables(db, systemDatabase);

                // Get a list of the matched tables for this SmartList
                var matchedTables = GetMatchedTables(db, smartListId, systemDatabase);
                // Matched fields are only read when this SmartList has matched tables, so the
                // single-table case needs one query fewer.
                var matchedFields = matchedTables.Count > 0 ? GetMatchedFields(db, smartListId, systemDatabase) : new List<SmartListBuilderMatchedField>();

                // Ordering by Table_Number keeps the returned list in alias order: T1, T2 and so
                // on.
                var sql = $"select * from {systemDatabase}..SLB10100 where SmartList_ID = {DatabaseHelper.FormatString(smartListId)} order by Table_Number";
                var dataSet = DatabaseHelper.GetDataSet(db, sql) as DataSet;

                if (dataSet == null)
                {
                    // Return an empty list
                    return tables;
                }

                // Tables[0] is assumed to exist whenever a DataSet comes back.
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var name = row["TBLPHYSNM"].ToString()?.Trim();
                    // DBNAME is only the starting value. Below, the system database,
                    // Sql_Database_Name or the current-company flag can take its place.
                    var databaseName = row["DBNAME"].ToString()?.Trim();
                    var tableNumber = int.Parse(row["Table_Number"].ToString());
                    var extenderType = int.Parse(row["Extender_Type"].ToString());
                    var extenderId = row["Extender_ID"].ToString()?.Trim();
                    var productId = int.Parse(row["PRODID"].ToString());
                    var tableTech = row["TABLTECH"].ToString().Trim();
                    // TXTFIELD supplies the script used when the row has no physical table name
                    // and no Extender ID.
                    var script = row["TXTFIELD"].ToString().Trim();
                    var sqlDatabaseName = row["Sql_Database_Name"]?.ToString()?.Trim();
                    // Use_Current_Company counts as true only when the column's text is exactly
                    // "1".
                    var useCurrentCompany = row["Use_Current_Company"]?.ToString() == "1";

                    // When a product and TABLTECH pair from GetSystemTables matches this row, the
                    // table is read from the system database instead of DBNAME.
                    if (systemTables.Any(systemTable => systemTable.Item1 == productId && systemTable.Item2 == tableTech))
                    {
                        databaseName = systemDatabase;
                    }

                    // The T{n} alias is the name that field metadata, join fields and restriction
                    // fields use to refer to this table.
                    var table = new TableMetadata
                    {
                        Alias = $"T{tableNumber}"
                    };

                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        // A physical table with SLB11000 rows for the same Table_Number is read as
                        // a union of the base table and its matched tables.
                        var tableMatches = matchedTables.Where(matchedTable => matchedTable.TableNumber == tableNumber).ToList();

                        if (tableMatches.Count > 0)
                        {
                            // Multiple tables and fields need to be matched up using generated SQL 
                            var tableFields = GetFields(db, systemDatabase, smartListId, tableNumber);
                            var tableMatchedFields = matchedFields.Where(matchedTable => matchedTable.TableNumber == tableNumber).ToList();
                            // GetFields is limited to this table number, so the generated select
                            // lists only this table's columns. The matched fields are filtered to
                            // the same table.
                            table.Script = GetMatchedTableSql(name, tableNumber, tableFields, tableMatches, tableMatchedFields);
                        }
                        else
                        {
                            // Only one table is used
                            if (!string.IsNullOrEmpty(sqlDatabaseName))
                            {
                                // A non-empty Sql_Database_Name takes priority over DBNAME and
                                // over the current-company flag.
                                table.Table = name;
                                table.DatabaseName = sqlDatabaseName;
                            }
                            else
                            {
                                table.Table = name;

                                // When the list is marked to use the current company, DatabaseName
                                // is left unset instead of taking DBNAME.
                                if (!useCurrentCompany)
                                {
                                    table.DatabaseName = databaseName;
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(script))
                    {
                        // Securtiy filter or entity script
                        table.Script = script;
                    }
                    else
                    {
                        // Extender fields are read before extenderId is checked, so this call also
                        // runs when the ID is blank and only the stored script is used.
                        var tableFields = Extender.GetFields(db, "", extenderType, extenderId, bugsnag);

                        // An extender set this alias as the table or view

                        // An extender defines this alias as a script
                        if (!string.IsNullOrWhiteSpace(extenderId))
                        {
                            // An Extender ID whose fields can't be read stops the whole call. The
                            // message from ExtenderUnavailable says whether Extender is missing,
                            // the ID is undefined, or only its fields failed.
                            if (tableFields.Count == 0)
                            {
                                throw new InvalidOperationException(ExtenderUnavailable(db, smartListId, company, extenderType, extenderId));
                            }

                            // For Extender type 1 with no field from EXT01500, each field of this
                            // table that has a non-zero FIELDTYPE and no TXTFIELD must match an
                            // Extender column name. ValidateExtenderColumns throws on the first
                            // mismatch.
                            if (extenderType == 1 && !tableFields.Any(f => f.TableName == "EXT01500"))
                            {
                                var expected = GetFields(db, systemDatabase, smartListId, tableNumber).Where(f => f.FIELDTYPE != 0 && string.IsNullOrWhiteSpace(f.TXTFIELD)).Select(f => f.FieldName);
                                ValidateExtenderColumns(smartListId, company, extenderId, tableFields, expected);
                            }
                        }

                        // With no Extender ID, the stored TXTFIELD is used after its literal
                        // backslash-r sequences become spaces. Otherwise Extender builds the
                        // script from the fields read above.
                        table.Script = string.IsNullOrWhiteSpace(extenderId) ? row["TXTFIELD"].ToString().Replace("\\r", " ").Trim() : Extender.GetTableScript(db, extenderType, extenderId, tableFields, company, bugsnag);
                    }

                    // Link_To_Table must parse as an integer even for rows that never join.
                    var linkToTable = int.Parse(row["Link_To_Table"].ToString());

                    // A join is added only for tables other than 1 whose link is positive and
                    // points elsewhere. For example, table 3 with Link_To_Table 1 joins T3 to T1,
                    // while table 1, or a link of 0 or 3 on table 3, adds nothing.
                    if (tableNumber > 1 && linkToTable > 0 && linkToTable != tableNumber)
                    {
                        // Only table 1 can't join to another
                        table.JoinToTable = $"T{linkToTable}";
                        // Link_Method 1 gives a left join, and any other value gives an inner
                        // join.
                        table.JoinMethod = int.Parse(row["Link_Method"].ToString()) == 1 ? JoinMethod.Left : JoinMethod.Inner;

                        // The linked table is passed as tableNumber and this table as
                        // fromTableNumber, so the join fields map this table's columns to the
                        // linked table's columns.
                        AddJoinFields(db, systemDatabase, table, smartListId, linkToTable, tableNumber);
                    }

                    tables.Add(table);
                }
            }
            catch (Exception ex)
            {
                // bugsnag may be null. The bare throw rethrows the same exception without
                // resetting its stack trace.
                bugsnag?.Notify(ex);
                throw;
            }

            return tables;
        }

        /// <summary>
        /// Works out why an Extender window or form gave no fields. Type 2 is checked against the
        /// form table and ID column, and every other type against the window pair. The ID lookup
        /// only runs when the table exists, because &amp;&amp; stops before it otherwise.
        /// </summary>
        private static string ExtenderUnavailable(DbConnection db, string list, string company, int extenderType, string extenderId)
        {
            var (table, idColumn) = extenderType == 2 ? ("EXT20200", "Extender_Form_ID") : ("EXT20100", "Extender_Window_ID");
            var installed = DatabaseHelper.TableExists(db, table);
            var defined = installed && DatabaseHelper.GetDataSet(db, $"select 1 from {table} where {idColumn} = {DatabaseHelper.FormatString(extenderId)}") is DataSet ds && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;

            return ExtenderUnavailableMessage(list, company, extenderType == 2 ? "form" : "window", extenderId, installed, defined);
        }

        /// <summary>
        /// Picks one of three texts. A missing Extender table wins over a missing ID, and the
        /// failure is blamed on reading the fields only when both exist. For example, installed
        /// true with defined false gives the "doesn't exist in that company" text.
        /// </summary>
        internal static string ExtenderUnavailableMessage(string list, string company, string kind, string extenderId, bool installed, bool defined)
        {
            var prefix = $"SmartList Builder list '{list}' can't be run in company '{company}'";

            if (!installed)
            {
                return $"{prefix}: it uses Extender {kind} '{extenderId}', and Extender {kind}s aren't set up in that company.";
            }

            if (!defined)
            {
                return $"{prefix}: it uses Extender {kind} '{extenderId}', which doesn't exist in that company.";
            }

            return $"{prefix}: Extender {kind} '{extenderId}' exists but its fields couldn't be read.";
        }

        internal static void ValidateExtenderColumns(string list, string company, string window, IEnumerable<ExtenderField> fields, IEnumerable<string> expected)
        {
            // Each Extender field yields the column name the SmartList expects: "_" plus KeyNumber
            // when KeyNumber is set, otherwise the trimmed Name, "_" and FieldId. A field named
            // "Color " with FieldId 12 gives "Color_12", and KeyNumber 3 gives "_3". Matching
            // ignores case.
            var defined = fields.Select(f => f.KeyNumber.HasValue ? "_" + f.KeyNumber.ToString() : f.Name.Trim() + "_" + f.FieldId.ToString()).ToHashSet(StringComparer.OrdinalIgnoreCase);

            // The first expected column missing from that set throws. An empty expected sequence
            // passes without any check.
            foreach (var column in expected)
            {
                if (!defined.Contains(column))
                {
                    throw new InvalidOperationException($"SmartList Builder '{list}': column '{column}' is not defined by Extender window '{window}' in company '{company}'. The saved list and window definitions do not agree.");
                }
            }
        }

        /// <summary>
        /// Reads the matched-table rows from SLB11000 for one SmartList, each pairing a base
        /// Table_Number with another physical table numbered by Additional_Table_Number. Returns an
        /// empty list when no DataSet comes back.
        /// </summary>
        private static List<SmartListBuilderMatchedTable> GetMatchedTables(DbConnection db, string smartListId, string systemDatabase)
        {
            var tables = new List<SmartListBuilderMatchedTable>();

            // SmartList_ID goes through DatabaseHelper.FormatString here, as in the other
            // systemDatabase queries.
            var sql = $"select * from {systemDatabase}..SLB11000 where SmartList_ID = {DatabaseHelper.FormatString(smartListId)}";
            var dataSet = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (dataSet == null)
            {
                return tables;
            }

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                var table = new SmartListBuilderMatchedTable
                {
                    TableName = row["TBLPHYSNM"].ToString()?.Trim(),
                    TableNumber = int.Parse(row["Table_Number"].ToString()),
                    MatchedTableNumber = int.Parse(row["Additional_Table_Number"].ToString())
                };

                tables.Add(table);
            }

            return tables;
        }

        /// <summary>
        /// Builds one union-all query: the base table first, then one select per matched table.
        /// Each select starts with a column named _{tableNumber} holding 0 for the base table and
        /// the matched table number otherwise. Both select lists come from the same fields in
        /// Field_Number order, so the union's columns line up by position. For table 2 over base A
        /// with matched table 1 in B, it reads "select 0 as _2, ... from A union all select 1 as
        /// _2, ... from B".
        /// </summary>
        private static string GetMatchedTableSql(string name, int tableNumber, List<SmartListBuilderField> fields, List<SmartListBuilderMatchedTable> matchedTables, List<SmartListBuilderMatchedField> tableMatchedFields)
        {
            var builder = new StringBuilder();
            // The base table's select comes first, so its column names and order set those of the
            // whole union.
            builder.Append($"select {GetMatchedFieldSql(tableNumber, fields)} from {name}");

            foreach (var matchedTable in matchedTables)
            {
                // Match the fields for the SmartList fields with the current matched table
                var matchedFields = tableMatchedFields.Where(field => field.MatchedTableNumber == matchedTable.MatchedTableNumber).ToList();

                // Each matched table gets its own union all branch, in the order GetMatchedTables
                // returned them.
                builder.Append($" union all select {GetMatchedFieldSql(tableNumber, matchedTable.MatchedTableNumber, matchedFields, fields)} from {matchedTable.TableName}");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Builds the select list for the base table. Fields with Field_Number 0 are left out
        /// because the leading _{tableNumber} column stands in for them, and each remaining column
        /// is aliased with its own name.
        /// </summary>
        private static string GetMatchedFieldSql(int tableNumber, List<SmartListBuilderField> fields)
        {
            // Get fields in the matched table SQL
            var selectFields = new List<string>();

            foreach (var field in fields.Where(field => field.Field_Number != 0).OrderBy(field => field.Field_Number))
            {
                selectFields.Add($"{field.FieldName} as '{field.FieldName}'");
            }

            return $"0 as _{tableNumber}, {string.Join(", ", selectFields)}";
        }

        /// <summary>
        /// Builds the select list for one matched table. Each base field is taken in the same
        /// Field_Number order as the base select, and the matched field with the same FieldNumber
        /// supplies its column. A missing, blank-named or BlankField match gets a typed default
        /// from GetDefaultValueSql. Every column keeps the base field's alias so the union's
        /// branches agree.
        /// </summary>
        private static string GetMatchedFieldSql(int tableNumber, int matchedTable, List<SmartListBuilderMatchedField> matchedFields, List<SmartListBuilderField> fields)
        {
            // Get fields in the matched table SQL
            var selectFields = new List<string>();

            foreach (var field in fields.Where(field => field.Field_Number != 0).OrderBy(field => field.Field_Number))
            {
                // Only the first matched field with that FieldNumber is used.
                var matchedField = matchedFields.FirstOrDefault(item => item.FieldNumber == field.Field_Number);

                // A matched row without a column name is treated the same as no match.
                if (string.IsNullOrWhiteSpace(matchedField?.FieldName))
                {
                    // Return a blank field
                    selectFields.Add($"{GetDefaultValueSql(field.FIELDTYPE)} as '{field.FieldName}'");
                    continue;
                }

                if (matchedField.BlankField)
                {
                    // Return a blank field
                    selectFields.Add($"{GetDefaultValueSql(field.FIELDTYPE)} as '{field.FieldName}'");
                    continue;
                }

                selectFields.Add($"{matchedField.FieldName} as '{field.FieldName}'");
            }

            // The matched table number fills the _{tableNumber} column, so these rows can be told
            // apart from base-table rows, which carry 0.
            return $"{matchedTable} as _{tableNumber}, {string.Join(", ", selectFields)}";
        }

        /// <summary>
        /// Supplies placeholder SQL for a column that a matched table doesn't provide. Dates and
        /// times get the fixed date literal in the first branch. Integer, long integer, currency
        /// and boolean get 0. Every other type, including list, index and account, gets an empty
        /// string.
        /// </summary>
        private static string GetDefaultValueSql(int fieldType)
        {
            if (fieldType == SmartListFieldTypeIdDate || fieldType == SmartListFieldTypeIdTime)
            {
                return "'1900-01-01'";
            }

            if (fieldType == SmartListFieldTypeIdInteger || fieldType == SmartListFieldTypeIdLongInteger || fieldType == SmartListFieldTypeIdCurrency || fieldType == SmartListFieldTypeIdBoolean)
            {
                return "0";
            }

            return "''";
        }

        /// <summary>
        /// Reads the matched-field rows from SLB11100, each mapping a base table's Field_Number to
        /// the column name in one matched table. Returns an empty list when no DataSet comes back.
        /// </summary>
        private static List<SmartListBuilderMatchedField> GetMatchedFields(DbConnection db, string smartListId, string systemDatabase)
        {
            var fields = new List<SmartListBuilderMatchedField>();

            var sql = $"select * from {systemDatabase}..SLB11100 where SmartList_ID = {DatabaseHelper.FormatString(smartListId)}";
            var dataSet = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (dataSet == null)
            {
                return fields;
            }

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                var field = new SmartListBuilderMatchedField
                {
                    FieldName = row["TBLPHYSNM"].ToString().Trim(),
                    TableNumber = int.Parse(row["Table_Number"].ToString()),
                    MatchedTableNumber = int.Parse(row["Additional_Table_Number"].ToString()),
                    FieldNumber = int.Parse(row["Field_Number"].ToString()),
                    BlankField = int.Parse(row["Field_Number"].ToString()) == 1
                };

                fields.Add(field);
            }

            return fields;
        }

        /// <summary>
        /// Entry point for a SmartList entity's field metadata. The version chooses between the
        /// Column_Order-aware queries and the older query set, and the result is then trimmed by
        /// SourceColumns.
        /// </summary>
        public static FieldMetadataResponse GetFields(string entity, string version, Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            var smartListId = entity.Substring(4);
            // using disposes the connection when the method returns, including when a query
            // throws.
            using var db = DatabaseHelper.GetDbConnection(null, service, credentials);

            // Field types like an index are saved in SmartList as integers so they need looked up
            var keys = GetKeys(db, smartListId, service["Database"]);
            // The summary flag changes the types chosen in GetFieldMetadata, so it is read before
            // any field is built.
            var isSummary = IsSummarySmartList(db, service["Database"], smartListId);

            // Versions greater than 9.0.281 go to the private GetFields and all others to
            // GetOlderVersionFields. Both share the same key list and summary flag.
            var fields = VersionHelper.GreaterThan(version, "9.0.281") ? GetFields(db, smartListId, isSummary, service["Database"], keys) : GetOlderVersionFields(db, smartListId, isSummary, service["Database"], keys);

            // Drop references to columns a client company's schema doesn't contain
            fields = SourceColumns.WithoutMissing(fields, GetSourceColumns(db, service["Database"], smartListId));

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Collects the SLB10100 rows that define a table only by script: no physical name, no
        /// Extender ID and a non-empty TXTFIELD. Returns an empty map when no DataSet comes back.
        /// </summary>
        private static Dictionary<string, HashSet<string>> GetSourceColumns(DbConnection db, string systemDatabase, string smartListId)
        {
            var sql = $"select Table_Number, TXTFIELD from {systemDatabase}..SLB10100 " +
                      $"where SmartList_ID = {DatabaseHelper.FormatString(smartListId)} " +
                      "and rtrim(TBLPHYSNM) = '' and rtrim(Extender_ID) = '' and datalength(TXTFIELD) > 0";

            if (DatabaseHelper.GetDataSet(db, sql) is not DataSet dataSet)
            {
                return new Dictionary<string, HashSet<string>>();
            }

            // Each script gets its T{n} alias after literal backslash-r sequences become spaces.
            // Only scripts starting with "select", ignoring case, are kept.
            var tables = dataSet.Tables[0].Rows.Cast<DataRow>()
                .Select(row => (Table: $"T{row["Table_Number"]}", Source: row["TXTFIELD"].ToString().Replace("\\r", " ").Trim()))
                .Where(table => table.Source.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                .ToList();

            // SourceColumns receives the company list and the aliased scripts. InAnyDatabase turns
            // that description, together with the company count, into the map returned here.
            var companies = SourceColumns.Companies(db, systemDatabase);
            var descriptions = SourceColumns.Describe(db, companies, tables);

            return SourceColumns.InAnyDatabase(descriptions, companies.Count);
        }

        /// <summary>
        /// Maps a fixed set of module entity names to a product ID and a SmartList number within
        /// that product. The gl, rm, pm, iv and cmp entries all use product 0. Returns null for any
        /// other name, including "slb-" entities.
        /// </summary>
        public static Tuple<int, int> GetProductSmartList(string entity)
        {
            // Return a tuple with the product ID and the SmartList ID
            // A SmartList ID is unique within a product but may not be unique for all products
            // Over write or add a product and SmartList ID if the default dictionary values are not what you want for an entity
            switch (entity)
            {
                case "gl-account":
                    return new Tuple<int, int>(0, 1);

                case "gl-mda":
                    return new Tuple<int, int>(0, 14);

                case "gl-account-transaction":
                    return new Tuple<int, int>(0, 12);

                case "gl-account-summary":
                    return new Tuple<int, int>(0, 13);

                case "gl-bank-transaction":
                    return new Tuple<int, int>(0, 22);

                case "rm-customer":
                    return new Tuple<int, int>(0, 2);

                case "rm-customer-address":
                    return new Tuple<int, int>(0, 15);

                case "rm-prospect":
                    return new Tuple<int, int>(0, 17);

                case "rm-sales-trx":
                    return new Tuple<int, int>(0, 6);

                case "rm-sales-line-item":
                    return new Tuple<int, int>(0, 20);

                case "rm-trx":
                    return new Tuple<int, int>(0, 8);

                case "pm-vendor":
                    return new Tuple<int, int>(0, 3);

                case "pm-vendor-address":
                    return new Tuple<int, int>(0, 16);

                case "pm-purchase-order":
                    return new Tuple<int, int>(0, 7);

                case "pm-purchase-order-line":
                    return new Tuple<int, int>(0, 21);

                case "pm-payables-trx":
                    return new Tuple<int, int>(0, 9);

                case "pm-receivings-trx":
                    return new Tuple<int, int>(0, 27);

                case "pm-receivings-trx-line":
                    return new Tuple<int, int>(0, 28);

                case "iv-item":
                    return new Tuple<int, int>(0, 4);

                case "iv-item-quantity":
                    return new Tuple<int, int>(0, 11);

                case "iv-inventory-transaction":
                    return new Tuple<int, int>(0, 19);

                case "iv-landed-cost":
                    return new Tuple<int, int>(0, 30);

                case "iv-landed-cost-group":
                    return new Tuple<int, int>(0, 31);

                case "iv-purchase-receipt":
                    return new Tuple<int, int>(0, 36);

                case "iv-vendor-item":
                    return new Tuple<int, int>(0, 23);

                case "cmp-tax-detail-trx":
                    return new Tuple<int, int>(0, 29);

                case "srv-service-call":
                    return new Tuple<int, int>(949, 26005);

                case "srv-equipment":
                    return new Tuple<int, int>(949, 26006);

                case "srv-contract":
                    return new Tuple<int, int>(949, 26007);

                case "srv-contract-line":
                    return new Tuple<int, int>(949, 26008);

                case "srv-rma":
                    return new Tuple<int, int>(949, 26009);

                case "srv-rtv":
                    return new Tuple<int, int>(949, 26010);

                case "srv-work-order":
                    return new Tuple<int, int>(949, 26011);

                case "srv-rma-line":
                    return new Tuple<int, int>(949, 26015);

                case "srv-rtv-line":
                    return new Tuple<int, int>(949, 26019);

                case "aa-trx-dimension":
                    return new Tuple<int, int>(3180, 1);

                case "aa-trx-dimension-code":
                    return new Tuple<int, int>(3180, 2);

                case "aa-accounting-class":
                    return new Tuple<int, int>(3180, 3);

                case "aa-tree":
                    return new Tuple<int, int>(3180, 4);

                case "aa-distribution-query":
                    return new Tuple<int, int>(3180, 6);

                case "aa-multilevel-query":
                    return new Tuple<int, int>(3180, 7);

                case "aa-transaction":
                    return new Tuple<int, int>(3180, 8);

                case "aa-dimension-balance":
                    return new Tuple<int, int>(3180, 9);

                case "cn-note":
                    return new Tuple<int, int>(1157, 1);

                case "fa-asset":
                    return new Tuple<int, int>(309, 1);

                case "fa-book":
                    return new Tuple<int, int>(309, 2);

                case "fa-purchase":
                    return new Tuple<int, int>(309, 3);

                case "mfg-so-mo-link":
                    return new Tuple<int, int>(346, 1);

                case "mfg-work-in-process":
                    return new Tuple<int, int>(346, 2);

                case "mfg-sales-not-linked":
                    return new Tuple<int, int>(346, 3);

                case "mfg-bom":
                    return new Tuple<int, int>(346, 4);

                case "mfg-order":
                    return new Tuple<int, int>(346, 5);

                case "mfg-recorded-outsourcing-shipment":
                    return new Tuple<int, int>(346, 6);

                case "mfg-suggested-outsourcing-shipment":
                    return new Tuple<int, int>(346, 7);

                case "mfg-suggested-outsourcing-purchase-order":
                    return new Tuple<int, int>(346, 8);

                case "mfg-picklist":
                    return new Tuple<int, int>(346, 9);

                case "pa-contract":
                    return new Tuple<int, int>(258, 1);

                case "pa-project":
                    return new Tuple<int, int>(258, 2);

                case "pa-cost-category":
                    return new Tuple<int, int>(258, 3);

                case "pa-equipment":
                    return new Tuple<int, int>(258, 4);

                case "pa-misc":
                    return new Tuple<int, int>(258, 5);

                case "pa-billing-cycle":
                    return new Tuple<int, int>(258, 6);

                case "pa-employee-expense":
                    return new Tuple<int, int>(258, 7);

                case "pa-equipment-log":
                    return new Tuple<int, int>(258, 8);

                case "pa-iv-transfer":
                    return new Tuple<int, int>(258, 9);

                case "pa-misc-log":
                    return new Tuple<int, int>(258, 10);

                case "pa-timesheet":
                    return new Tuple<int, int>(258, 11);

                // Callers must handle null for entities not listed above.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Checks for the dot-prefixed ID built by plain string concatenation of ".", product times
        /// 1000, and id. Product 949 with id 26005 gives ".94900026005", and product 0 with id 2
        /// gives ".02". GetEntities labels IDs with this leading dot as modified.
        /// </summary>
        public static bool SmartListExists(DbConnection db, int product, int id)
        {
            return SmartListExists(db, "." + (product * 1000).ToString() + id.ToString());
        }

        private static bool SmartListExists(DbConnection db, string id)
        {
            // SLB10000 is not qualified with a database here, so the lookup runs against the
            // connection's current database, unlike the queries that take systemDatabase.
            var sql = $"select * from SLB10000 where SmartList_ID = '{id}'";

            return DatabaseHelper.RecordExists(db, sql);
        }

        /// <summary>
        /// Returns the PRODID and trimmed TABLTECH pairs from EXT90106 rows with Series_Number 7.
        /// GetTables uses them to point matching tables at the system database. Returns an empty
        /// list when no DataSet comes back.
        /// </summary>
        private static List<Tuple<int, string>> GetSystemTables(DbConnection db, string systemDatabase)
        {
            var sql = $"select PRODID, TABLTECH from {systemDatabase}..EXT90106 where Series_Number = 7";
            var ds = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (ds == null)
            {
                return new List<Tuple<int, string>>();
            }

            // PRODID must parse as an integer. TABLTECH is trimmed so it compares equal to the
            // trimmed value in GetTables.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(row => new Tuple<int, string>(int.Parse(row["PRODID"].ToString()), row["TABLTECH"].ToString().Trim())).ToList();
        }

        /// <summary>
        /// Fills table.JoinFields from the SLB10300 link rows of fromTableNumber. Each link's
        /// From_Field is resolved against the SLB10200 fields of fromTableNumber, and its To_Field
        /// against those of tableNumber. Names are compared with single quotes stripped from
        /// SmartList_Field_Name. Links whose names don't resolve drop out through the inner joins.
        /// </summary>
        private static void AddJoinFields(DbConnection db, string systemDatabase, TableMetadata table, string smartListId, int tableNumber, int fromTableNumber)
        {
            var sql = $"select FromField.TBLPHYSNM as From_Field, FromField.TXTFIELD as From_Text, ToField.TBLPHYSNM as To_Field, ToField.TXTFIELD as To_Text from {systemDatabase}..SLB10300 " +
                      $"inner join (select REPLACE(SmartList_Field_Name, '''', '') as SmartList_Field_Name, TBLPHYSNM, TXTFIELD from {systemDatabase}..SLB10200 where SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and Table_Number = {fromTableNumber}) FromField " +
                      "on SLB10300.From_Field = FromField.SmartList_Field_Name " +
                      $"inner join (select REPLACE(SmartList_Field_Name, '''', '') as SmartList_Field_Name, TBLPHYSNM, TXTFIELD from {systemDatabase}..SLB10200 where SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and Table_Number = {tableNumber}) ToField " +
                      "on SLB10300.To_Field = ToField.SmartList_Field_Name " +
                      $"where SLB10300.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10300.Table_Number = {fromTableNumber}";
            var dataSet = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (dataSet == null)
            {
                return;
            }

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                var fromText = row["From_Text"].ToString()?.Trim();
                var toText = row["To_Text"].ToString()?.Trim();
                // On both sides of the join, a field's TXTFIELD, when set, is used in place of its
                // physical column name.
                var fromField = string.IsNullOrEmpty(fromText) ? row["From_Field"].ToString()?.Trim() : fromText;
                var toField = string.IsNullOrWhiteSpace(toText) ? row["To_Field"].ToString()?.Trim() : toText;

                // Only the first mapping for a given from-field is kept, since Dictionary.Add
                // throws on a repeated key.
                if (fromField != null && toField != null && !table.JoinFields.ContainsKey(fromField))
                {
                    table.JoinFields.Add(fromField, toField);
                }
            }
        }

        /// <summary>
        /// Builds one batch query for the favorite fields of many SmartLists. Through cross apply,
        /// each field row appears once per section whose condition it meets. Section 0 is
        /// Column_Order above 0 (newer versions only), 1 is displayed table fields, 2 is displayed
        /// Table_Number 0 fields, and 3 is hidden fields with an SLB11200 restriction. These
        /// conditions mirror the separate queries in the private GetFields and
        /// GetOlderVersionFields, so changes to one belong in the other. Returns null when no IDs
        /// are given.
        /// </summary>
        public static string GetFavoriteFieldsSql(IEnumerable<string> smartListIds, string version, string database)
        {
            // Duplicate IDs are dropped before formatting, so the in list holds each SmartList
            // once.
            var identifiers = smartListIds.Distinct().Select(DatabaseHelper.FormatString).ToList();

            if (identifiers.Count == 0)
            {
                return null;
            }

            var greater = VersionHelper.GreaterThan(version, "9.0.281");
            var selection =
                (greater ? "select 0 as Section where T.SmartList_ID is not null and F.Column_Order > 0 union all " +
                           "select 1 where T.SmartList_ID is not null and F.Column_Order = 0 and F.Display_Field = 1 union all "
                 : "select 1 as Section where T.SmartList_ID is not null and F.Display_Field = 1 union all ") +
                "select 2 where F.Table_Number = 0 and F.Display_Field = 1 union all " +
                $"select 3 from {database}..SLB11200 R where T.SmartList_ID is not null and R.SmartList_ID = F.SmartList_ID and R.Table_Number = F.Table_Number and R.Field_Number = F.Field_Number and F.Display_Field = 0" +
                (greater ? " and F.Column_Order = 0" : "");

            // Section 2 rows get a blank TableName and Object_Type 0, as the Table_Number 0 query
            // does. Rows are ordered by SmartList, then section, then, on newer versions,
            // Column_Order inside section 0.
            return $"select F.SmartList_ID, L.Summary_SmartList_CB, F.Table_Number, F.SmartList_Display_Name as FieldAlias, F.TBLPHYSNM as FieldName, F.SmartList_Field_Name, F.FIELDTYPE, F.Default_Display, F.Display_Field, F.TXTFIELD, F.Field_Number, case when Selection.Section = 2 then '' else T.TBLPHYSNM end as TableName, F.Display_As_Negative, F.Negative_Table, F.Negative_Field, F.DECPLCUR, F.Summary_Method, F.Show_Currency_Symbol, F.Show_Percentage_Symbol, F.Display_As_Account, F.Display_As_Note, case when Selection.Section = 2 then 0 else T.Object_Type end as Object_Type from {database}..SLB10200 F inner join {database}..SLB10000 L on L.SmartList_ID = F.SmartList_ID left join {database}..SLB10100 T on T.SmartList_ID = F.SmartList_ID and T.Table_Number = F.Table_Number cross apply ({selection}) Selection where F.SmartList_ID in ({string.Join(",", identifiers)}) and F.FIELDTYPE <> 0 order by F.SmartList_ID, Selection.Section" +
                   (greater ? ", case when Selection.Section = 0 then F.Column_Order else 0 end" : "");
        }

        /// <summary>
        /// Turns rows from GetFavoriteFieldsSql into field metadata without further queries.
        /// Related metadata is switched off, so no list items or negative values are loaded, and
        /// the null connection, database and field list are never used. The summary flag comes from
        /// each row's own Summary_SmartList_CB.
        /// </summary>
        public static FieldMetadataResponse GetFavoriteFields(IEnumerable<DataRow> rows)
        {
            var fields = new List<FieldMetadata>();

            foreach (var row in rows)
            {
                // An empty key list is passed because the batch query doesn't read SLB10600.
                var field = new SmartListBuilderField(row, new List<string>());
                var metadata = GetFieldMetadata(null, null, field, null, null, Convert.ToBoolean(row["Summary_SmartList_CB"]), false);
                // Uses the same field ID encoding as the private field builders: table 2 field 15
                // gives "2015", and table 0 field 3 gives "103".
                metadata.AdditionalData = (field.Table_Number == 0 ? 100 + field.Field_Number : field.Table_Number * 1000 + field.Field_Number).ToString();
                fields.Add(metadata);
            }

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Reads the trimmed SmartList_Field_Name values listed in SLB10600 for this SmartList, to
        /// be handed to each SmartListBuilderField. A missing DataSet or table gives an empty list.
        /// </summary>
        private static List<string> GetKeys(DbConnection db, string smartListId, string database)
        {
            var sql = $"select SmartList_Field_Name from {database}..SLB10600 where SmartList_ID = {DatabaseHelper.FormatString(smartListId)}";
            var ds = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (ds == null)
            {
                return new List<string>();
            }

            if (ds.Tables.Count == 0)
            {
                return new List<string>();
            }

            return ds.Tables[0].Rows.Cast<DataRow>().Select(row => row["SmartList_Field_Name"]?.ToString()?.Trim()).ToList();
        }

        /// <summary>
        /// Builds field metadata for newer versions from four queries whose results are appended in
        /// order. The batches are: ordered columns sorted by Column_Order, displayed table fields
        /// with Column_Order 0, displayed Table_Number 0 fields, and hidden fields restricted in
        /// SLB11200. The output order is the batch order, and a batch whose DataSet is missing is
        /// skipped.
        /// </summary>
        private static List<FieldMetadata> GetFields(DbConnection db, string smartListId, bool isSummary, string database, List<string> keys)
        {
            var fields = new List<SmartListBuilderField>();

            // The inner join on SLB10100 drops fields whose Table_Number has no table row.
            var sql = $"select SLB10200.Table_Number, SLB10200.SmartList_Display_Name as FieldAlias, SLB10200.TBLPHYSNM as FieldName, SLB10200.SmartList_Field_Name, SLB10200.FIELDTYPE, SLB10200.Default_Display, SLB10200.Display_Field, SLB10200.TXTFIELD, SLB10200.Field_Number, SLB10100.TBLPHYSNM as TableName, SLB10200.Display_As_Negative, SLB10200.Negative_Table, SLB10200.Negative_Field, SLB10200.DECPLCUR, SLB10200.Summary_Method, SLB10200.Show_Currency_Symbol, SLB10200.Show_Percentage_Symbol, SLB10200.Display_As_Account, SLB10200.Display_As_Note, SLB10100.Object_Type as Object_Type from {database}..SLB10200 inner join {database}..SLB10100 on SLB10200.SmartList_ID = SLB10100.SmartList_ID and SLB10200.Table_Number = SLB10100.Table_Number where SLB10200.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10200.FIELDTYPE <> 0 and SLB10200.Column_Order > 0 order by SLB10200.Column_Order";

            if (DatabaseHelper.GetDataSet(db, sql) is DataSet menuDataSet)
            {
                fields.AddRange(menuDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList());
            }

            // Displayed fields with Column_Order 0 follow the ordered columns. This batch has no
            // order by.
            sql = $"select SLB10200.Table_Number, SLB10200.SmartList_Display_Name as FieldAlias, SLB10200.TBLPHYSNM as FieldName, SLB10200.SmartList_Field_Name, SLB10200.FIELDTYPE, SLB10200.Default_Display, SLB10200.Display_Field, SLB10200.TXTFIELD, SLB10200.Field_Number, SLB10100.TBLPHYSNM as TableName, SLB10200.Display_As_Negative, SLB10200.Negative_Table, SLB10200.Negative_Field, SLB10200.DECPLCUR, SLB10200.Summary_Method, SLB10200.Show_Currency_Symbol, SLB10200.Show_Percentage_Symbol, SLB10200.Display_As_Account, SLB10200.Display_As_Note, SLB10100.Object_Type as Object_Type from {database}..SLB10200 inner join {database}..SLB10100 on SLB10200.SmartList_ID = SLB10100.SmartList_ID and SLB10200.Table_Number = SLB10100.Table_Number where SLB10200.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10200.FIELDTYPE <> 0 and SLB10200.Column_Order = 0 and SLB10200.Display_Field = 1";

            if (DatabaseHelper.GetDataSet(db, sql) is DataSet favoriteDataSet)
            {
                fields.AddRange(favoriteDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList());
            }

            // Table_Number 0 fields have no SLB10100 row to join, so TableName and Object_Type are
            // filled with constants.
            sql = $"select SLB10200.Table_Number, SLB10200.SmartList_Display_Name as FieldAlias, SLB10200.TBLPHYSNM as FieldName, SLB10200.SmartList_Field_Name, SLB10200.FIELDTYPE, SLB10200.Default_Display, SLB10200.Display_Field, SLB10200.TXTFIELD, SLB10200.Field_Number, '' as TableName, SLB10200.Display_As_Negative, SLB10200.Negative_Table, SLB10200.Negative_Field, SLB10200.DECPLCUR, SLB10200.Summary_Method, SLB10200.Show_Currency_Symbol, SLB10200.Show_Percentage_Symbol, SLB10200.Display_As_Account, SLB10200.Display_As_Note, 0 as Object_Type from {database}..SLB10200 where SLB10200.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10200.FIELDTYPE <> 0 and SLB10200.Table_Number = 0 and SLB10200.Display_Field = 1";

            if (DatabaseHelper.GetDataSet(db, sql) is DataSet individualFieldDataSet)
            {
                fields.AddRange(individualFieldDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList());
            }

            // The inner join on SLB11200 keeps only hidden fields that have a restriction row.
            sql = $"select SLB10200.Table_Number, SLB10200.SmartList_Display_Name as FieldAlias, SLB10200.TBLPHYSNM as FieldName, SLB10200.SmartList_Field_Name, SLB10200.FIELDTYPE, SLB10200.Default_Display, SLB10200.Display_Field, SLB10200.TXTFIELD, SLB10200.Field_Number, SLB10100.TBLPHYSNM as TableName, SLB10200.Display_As_Negative, SLB10200.Negative_Table, SLB10200.Negative_Field, SLB10200.DECPLCUR, SLB10200.Summary_Method, SLB10200.Show_Currency_Symbol, SLB10200.Show_Percentage_Symbol, SLB10200.Display_As_Account, SLB10200.Display_As_Note, SLB10100.Object_Type as Object_Type from {database}..SLB10200 inner join {database}..SLB10100 on SLB10200.SmartList_ID = SLB10100.SmartList_ID and SLB10200.Table_Number = SLB10100.Table_Number inner join {database}..SLB11200 on SLB10200.SmartList_ID = SLB11200.SmartList_ID and SLB10200.Table_Number = SLB11200.Table_Number and SLB10200.Field_Number = SLB11200.Field_Number where SLB10200.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10200.FIELDTYPE <> 0 and SLB10200.Column_Order = 0 and SLB10200.Display_Field = 0 ";

            if (DatabaseHelper.GetDataSet(db, sql) is DataSet restrictionDataSet)
            {
                fields.AddRange(restrictionDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList());
            }

            var items = new List<FieldMetadata>();

            foreach (var field in fields)
            {
                // The whole field list is passed so a negative-value setting can find its partner
                // field.
                var metadata = GetFieldMetadata(db, database, field, fields, smartListId, isSummary);
                // AdditionalData encodes the field's position: 100 plus Field_Number for
                // Table_Number 0, otherwise Table_Number times 1000 plus Field_Number. For
                // example, table 3 field 7 gives 3007.
                var dynamicFieldId = field.Table_Number == 0 ? 100 + field.Field_Number : field.Table_Number * 1000 + field.Field_Number;
                metadata.AdditionalData = dynamicFieldId.ToString();
                items.Add(metadata);
            }

            return items;
        }

        /// <summary>
        /// Older-version counterpart of the private GetFields, with no Column_Order. It appends
        /// displayed table fields, then displayed Table_Number 0 fields, then hidden fields
        /// restricted in SLB11200.
        /// </summary>
        private static List<FieldMetadata> GetOlderVersionFields(DbConnection db, string smartListId, bool isSummary, string database, List<string> keys)
        {
            var fields = new List<SmartListBuilderField>();

            // Get favorites
            var sql = $"select SLB10200.Table_Number, SLB10200.SmartList_Display_Name as FieldAlias, SLB10200.TBLPHYSNM as FieldName, SLB10200.SmartList_Field_Name, SLB10200.FIELDTYPE, SLB10200.Default_Display, SLB10200.Display_Field, SLB10200.TXTFIELD, SLB10200.Field_Number, SLB10100.TBLPHYSNM as TableName, SLB10200.Display_As_Negative, SLB10200.Negative_Table, SLB10200.Negative_Field, SLB10200.DECPLCUR, SLB10200.Summary_Method, SLB10200.Show_Currency_Symbol, SLB10200.Show_Percentage_Symbol, SLB10200.Display_As_Account, SLB10200.Display_As_Note, SLB10100.Object_Type as Object_Type from {database}..SLB10200 inner join {database}..SLB10100 on SLB10200.SmartList_ID = SLB10100.SmartList_ID and SLB10200.Table_Number = SLB10100.Table_Number where SLB10200.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10200.FIELDTYPE <> 0 and SLB10200.Display_Field = 1";

            if (DatabaseHelper.GetDataSet(db, sql) is DataSet favoriteDataSet)
            {
                fields.AddRange(favoriteDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList());
            }

            // Table_Number 0 fields again take constant TableName and Object_Type values, as in
            // the newer query set.
            sql = $"select SLB10200.Table_Number, SLB10200.SmartList_Display_Name as FieldAlias, SLB10200.TBLPHYSNM as FieldName, SLB10200.SmartList_Field_Name, SLB10200.FIELDTYPE, SLB10200.Default_Display, SLB10200.Display_Field, SLB10200.TXTFIELD, SLB10200.Field_Number, '' as TableName, SLB10200.Display_As_Negative, SLB10200.Negative_Table, SLB10200.Negative_Field, SLB10200.DECPLCUR, SLB10200.Summary_Method, SLB10200.Show_Currency_Symbol, SLB10200.Show_Percentage_Symbol, SLB10200.Display_As_Account, SLB10200.Display_As_Note, 0 as Object_Type from {database}..SLB10200 where SLB10200.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10200.FIELDTYPE <> 0 and SLB10200.Table_Number = 0 and SLB10200.Display_Field = 1";

            if (DatabaseHelper.GetDataSet(db, sql) is DataSet individualFieldDataSet)
            {
                fields.AddRange(individualFieldDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList());
            }

            // Unlike the newer set, hidden restricted fields are taken regardless of Column_Order.
            sql = $"select SLB10200.Table_Number, SLB10200.SmartList_Display_Name as FieldAlias, SLB10200.TBLPHYSNM as FieldName, SLB10200.SmartList_Field_Name, SLB10200.FIELDTYPE, SLB10200.Default_Display, SLB10200.Display_Field, SLB10200.TXTFIELD, SLB10200.Field_Number, SLB10100.TBLPHYSNM as TableName, SLB10200.Display_As_Negative, SLB10200.Negative_Table, SLB10200.Negative_Field, SLB10200.DECPLCUR, SLB10200.Summary_Method, SLB10200.Show_Currency_Symbol, SLB10200.Show_Percentage_Symbol, SLB10200.Display_As_Account, SLB10200.Display_As_Note, SLB10100.Object_Type as Object_Type from {database}..SLB10200 inner join {database}..SLB10100 on SLB10200.SmartList_ID = SLB10100.SmartList_ID and SLB10200.Table_Number = SLB10100.Table_Number inner join {database}..SLB11200 on SLB10200.SmartList_ID = SLB11200.SmartList_ID and SLB10200.Table_Number = SLB11200.Table_Number and SLB10200.Field_Number = SLB11200.Field_Number where SLB10200.SmartList_ID = {DatabaseHelper.FormatString(smartListId)} and SLB10200.FIELDTYPE <> 0 and SLB10200.Display_Field = 0 ";

            if (DatabaseHelper.GetDataSet(db, sql) is DataSet restrictionFieldDataSet)
            {
                fields.AddRange(restrictionFieldDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList());
            }

            var items = new List<FieldMetadata>();

            foreach (var field in fields)
            {
                var metadata = GetFieldMetadata(db, database, field, fields, smartListId, isSummary);
                var dynamicFieldId = field.Table_Number == 0 ? 100 + field.Field_Number : field.Table_Number * 1000 + field.Field_Number;
                metadata.AdditionalData = dynamicFieldId.ToString();
                items.Add(metadata);
            }

            return items;
        }

        /// <summary>
        /// Chooses the FieldMetadata shape for one SmartList field. Field_Number 0 becomes the
        /// table description column _{Table_Number}. Table-bound integer, long integer and currency
        /// fields flagged as account, note or percentage go to their own builders. Every other
        /// field becomes a column, a bound text column or a T-SQL script. With
        /// includeRelatedMetadata false no database lookups run, which GetFavoriteFields relies on.
        /// </summary>
        private static FieldMetadata GetFieldMetadata(DbConnection db, string databaseName, SmartListBuilderField field, List<SmartListBuilderField> fields, string smartListId, bool isSummary, bool includeRelatedMetadata = true)
        {
            if (field.Field_Number == 0)
            {
                // The description column is a list unless a summary list counts it, in which case
                // it is an integer. For matched tables, GetMatchedTableSql emits a column of this
                // name holding 0 or the matched table number.
                var countField = isSummary ? new FieldMetadata($"_{field.Table_Number}", "Table description", field.Summary_Method == SummaryMethodCount ? FieldType.StandardInteger : FieldType.StandardList, false) : new FieldMetadata($"_{field.Table_Number}", "Table description", FieldType.StandardList, false);

                if (includeRelatedMetadata)
                {
                    // List items for Field_Number 0 are loaded from SLB10700 like those of any
                    // list field.
                    AddListItems(db, databaseName, smartListId, field.Table_Number, field.Field_Number, countField);
                }

                return countField;
            }

            // Table_Number 0 fields never take the account, note or percentage builders here, even
            // with those flags set.
            if (field.Table_Number != 0)
            {
                switch (field.FIELDTYPE)
                {
                    // Integer, Long Integer, Currency
                    case SmartListFieldTypeIdInteger:
                    case SmartListFieldTypeIdLongInteger:
                    case SmartListFieldTypeIdCurrency:
                        {
                            // When several flags are set, account wins over note, and note over
                            // percentage.
                            if (field.Display_As_Account)
                            {
                                return GetAccountFieldMetadata(field, isSummary);
                            }

                            if (field.Display_As_Note)
                            {
                                return GetNoteFieldMetadata(field, isSummary);
                            }

                            if (field.Show_Percentage_Symbol)
                            {
                                return GetPercentageFieldMetadata(field, isSummary);
                            }

                            // break sends numeric fields without those flags to the general path
                            // below.
                            break;
                        }
                }
            }

            // Summary lists type fields by Summary_Field_Type instead of FIELDTYPE, and the same
            // value drives the switch further down.
            var type = isSummary ? field.Summary_Field_Type : field.FIELDTYPE;
            var typeName = GetFieldType(type, field.Show_Currency_Symbol);
            // Literal backslash-r sequences in TXTFIELD become spaces before the text is
            // classified.
            var txtField = field?.TXTFIELD?.Replace("\\r", " ")?.Trim();

            var metadataField = new FieldMetadata
            {
                Type = typeName,
                Name = field.FieldAlias,
                DefaultField = field.Default_Display,
                KeyNumber = field.KeyNumber
            };

            // With no TXTFIELD, the field binds to its column on T{n}. It uses
            // SmartList_Field_Name when the table's Object_Type is 1 and FieldName otherwise.
            if (string.IsNullOrWhiteSpace(txtField))
            {
                // This would be most fields
                metadataField.Field = field.Object_Type == 1 ? field.SmartList_Field_Name : field.FieldName;
                metadataField.TableName = $"T{field.Table_Number}";
            }
            else if (field.Table_Number > 0 && IsColumnName(txtField))
            {
                // Bound text field metadata must stay bindable. Only computed scripts and table/view replacement belong in Script.
                metadataField.Field = txtField;
                metadataField.TableName = $"T{field.Table_Number}";
            }
            else
            {
                // The alias of a table can also be a sql select or view script
                metadataField.Field = "";
                // Any other text, such as an expression or any TXTFIELD on a Table_Number 0 field,
                // is sent as a T-SQL script with an empty Field.
                metadataField.Script = txtField;
                metadataField.ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql);
            }

            // Currency, integer and long integer default to a Sum summary. List fields load their
            // items only when related metadata is wanted.
            switch (type)
            {
                case SmartListFieldTypeIdCurrency:
                    // DecimalPlaces is DECPLCUR minus one, floored at zero: 3 gives 2, while 0 or
                    // 1 gives 0.
                    metadataField.DecimalPlaces = field.DECPLCUR > 1 ? field.DECPLCUR - 1 : 0;
                    metadataField.SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum);
                    break;

                case SmartListFieldTypeIdInteger:
                case SmartListFieldTypeIdLongInteger:
                    metadataField.SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum);
                    break;

                //List of items
                case SmartListFieldTypeIdList:
                    if (includeRelatedMetadata)
                    {
                        AddListItems(db, databaseName, smartListId, field.Table_Number, field.Field_Number, metadataField);
                    }
                    break;
            }

            //Add changes to the field value
            if (includeRelatedMetadata && field.Display_As_Negative)
            {
                // The partner field is searched in the same table by a Field_Number equal to
                // Negative_Field. Without a match, no negative settings are added.
                var negativeField = fields.FirstOrDefault(item => item.Table_Number == field.Table_Number && item.Field_Number == field.Negative_Field);

                if (negativeField != null)
                {
                    metadataField.NegativeValueTable = $"T{negativeField.Table_Number}";
                    // If the partner's TXTFIELD is a bare identifier, it names the column;
                    // otherwise the partner's FieldName is used.
                    metadataField.NegativeValueField = IsColumnName(negativeField.TXTFIELD) ? negativeField.TXTFIELD : negativeField.FieldName;
                    // The negative values are the LNITMSEQ entries stored in SLB11500 for this
                    // field, not for the partner.
                    metadataField.NegativeValues = GetNegativeValues(db, databaseName, smartListId, field.Table_Number, field.Field_Number);
                }
            }

            return metadataField;
        }

        // True when the text names a single SQL table column rather than a computed expression.
        internal static bool IsColumnName(string text) => !string.IsNullOrWhiteSpace(text) && Regex.IsMatch(text, @"^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>
        /// Builds metadata for account-flagged numeric fields. In a summary list with the Count
        /// method, the raw column is kept as a bound integer.
        /// </summary>
        private static FieldMetadata GetAccountFieldMetadata(SmartListBuilderField field, bool isSummary)
        {
            //Summary method of count does not work for this field type
            if (isSummary && field.Summary_Method == SummaryMethodCount)
            {
                return new FieldMetadata
                {
                    Type = GetFieldType(FieldType.StandardInteger),
                    Name = field.FieldAlias,
                    DefaultField = field.Default_Display,
                    KeyNumber = field.KeyNumber,
                    Field = field.FieldName,
                    TableName = $"T{field.Table_Number}"
                };
            }

            // Otherwise the field becomes a StandardText script from GetAccountFieldScript with an
            // empty Field, so it is computed rather than bound.
            return new FieldMetadata
            {
                Type = GetFieldType(FieldType.StandardText),
                Field = "",
                Name = field.FieldAlias,
                DefaultField = field.Default_Display,
                Script = GetAccountFieldScript(field),
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql),
                KeyNumber = field.KeyNumber
            };
        }

        /// <summary>
        /// Builds the account lookup, returning '' when no GL00105 row matches. Without TXTFIELD
        /// the index comes from T{n}.FieldName; on Table_Number 0, TXTFIELD is the whole index
        /// expression; otherwise TXTFIELD is a column on T{n}. For table 2 and FieldName ACTINDX,
        /// the result ends with "where ACTINDX = T2.ACTINDX),'')".
        /// </summary>
        private static string GetAccountFieldScript(SmartListBuilderField field)
        {
            if (string.IsNullOrWhiteSpace(field.TXTFIELD))
            {
                return $"isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = T{field.Table_Number}.{field.FieldName}),'')";
            }

            if (field.Table_Number == 0)
            {
                return "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = " + field.TXTFIELD + "),'')";
            }

            return $"isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = T{field.Table_Number}.{field.TXTFIELD}),'')";
        }

        /// <summary>
        /// Builds metadata for note-flagged numeric fields. In a summary list with the Count
        /// method, the raw column is kept as a bound integer.
        /// </summary>
        private static FieldMetadata GetNoteFieldMetadata(SmartListBuilderField field, bool isSummary)
        {
            //Summary method of count does not work for this field type
            if (isSummary && field.Summary_Method == SummaryMethodCount)
            {
                return new FieldMetadata
                {
                    Type = GetFieldType(FieldType.StandardInteger),
                    Name = field.FieldAlias,
                    DefaultField = field.Default_Display,
                    KeyNumber = field.KeyNumber,
                    Field = field.FieldName,
                    TableName = $"T{field.Table_Number}"
                };
            }

            // Otherwise the field becomes a Note-typed script from GetNoteFieldScript with an
            // empty Field.
            return new FieldMetadata
            {
                Type = GetFieldType(FieldType.Note),
                Field = "",
                Name = field.FieldAlias,
                DefaultField = field.Default_Display,
                Script = GetNoteFieldScript(field),
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql),
                KeyNumber = field.KeyNumber
            };
        }

        /// <summary>
        /// Uses the same three forms as GetAccountFieldScript, but fetches TXTFIELD from SY03900 by
        /// NOTEINDX, with '' when no row matches. Table 1 with FieldName NOTEINDX ends with "where
        /// NOTEINDX = T1.NOTEINDX),'')".
        /// </summary>
        private static string GetNoteFieldScript(SmartListBuilderField field)
        {
            if (string.IsNullOrWhiteSpace(field.TXTFIELD))
            {
                return $"isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = T{field.Table_Number}.{field.FieldName}),'')";
            }

            if (field.Table_Number == 0)
            {
                return "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = " + field.TXTFIELD + "),'')";
            }

            return $"isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = T{field.Table_Number}.{field.TXTFIELD}),'')";
        }

        /// <summary>
        /// Builds metadata for percentage-flagged numeric fields. A counting summary keeps the raw
        /// integer column, currency fields stay bound to their column under the percentage type,
        /// and other fields become a script that scales the stored value.
        /// </summary>
        private static FieldMetadata GetPercentageFieldMetadata(SmartListBuilderField field, bool isSummary)
        {
            //Summary method of count does not work for this field type
            if (isSummary && field.Summary_Method == SummaryMethodCount)
            {
                return new FieldMetadata
                {
                    Type = GetFieldType(FieldType.StandardInteger), Name = field.FieldAlias,
                    DefaultField = field.Default_Display,
                    KeyNumber = field.KeyNumber,
                    Field = field.FieldName,
                    TableName = $"T{field.Table_Number}"
                };
            }

            // Starts as a bound column. The branch below replaces the binding with a script for
            // non-currency types.
            var metadataField = new FieldMetadata
            {
                Type = GetFieldType(FieldType.StandardPercentage),
                Name = field.FieldAlias,
                DefaultField = field.Default_Display,
                KeyNumber = field.KeyNumber,
                Field = field.FieldName,
                TableName = $"T{field.Table_Number}"
            };

            //Return a percentage field
            if (field.FIELDTYPE == SmartListFieldTypeIdCurrency)
            {
                // This is the currency field type already so make it a percentage type instead
                metadataField.Field = field.FieldName;
                metadataField.TableName = $"T{field.Table_Number}";
            }
            else
            {
                // This is not the currency field type so we have to apply a divisor of 10000 (4 decimals in currency)
                metadataField.Field = "";
                metadataField.Script = GetPercentageFieldScript(field);
                metadataField.ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql);
            }

            return metadataField;
        }

        /// <summary>
        /// Divides by 10000.0 so SQL produces a decimal rather than an integer division: a stored
        /// 12345 gives 1.2345. TXTFIELD is placed the same three ways as in the account and note
        /// scripts.
        /// </summary>
        private static string GetPercentageFieldScript(SmartListBuilderField field)
        {
            if (string.IsNullOrWhiteSpace(field.TXTFIELD))
            {
                return $"T{field.Table_Number}.{field.FieldName} / 10000.0";
            }

            if (field.Table_Number == 0)
            {
                return field.TXTFIELD + " / 10000.0";
            }

            return $"T{field.Table_Number}.{field.TXTFIELD} / 10000.0";
        }

        /// <summary>
        /// Loads the list choices for one field from SLB10700, keyed by LNITMSEQ with the trimmed
        /// STRGA255 text. When no DataSet comes back, the field's ListItems are left as they were.
        /// Otherwise they are replaced by a new list, which may be empty.
        /// </summary>
        private static void AddListItems(DbConnection db, string databaseName, string smartListId, int tableNumber, int fieldNumber, FieldMetadata field)
        {
            var itemsSql = $"select LNITMSEQ, STRGA255 from {databaseName}..SLB10700 " +
                           $"where SmartList_ID = {DatabaseHelper.FormatString(smartListId)} " +
                           $"and Table_Number = {tableNumber} and Field_Number = {fieldNumber}";
            var itemsDataSet = DatabaseHelper.GetDataSet(db, itemsSql) as DataSet;

            if (itemsDataSet == null)
            {
                return;
            }

            field.ListItems = new List<FieldListItemMetadata>();

            foreach (DataRow itemRow in itemsDataSet.Tables[0].Rows)
            {
                // LNITMSEQ must parse as an integer to serve as the item key.
                var key = int.Parse(itemRow["LNITMSEQ"].ToString());
                var value = itemRow["STRGA255"].ToString().Trim();

                field.ListItems.Add(new FieldListItemMetadata(key, value));
            }
        }

        /// <summary>
        /// Maps FIELDTYPE to the FieldType enum that GetRestrictions uses to format values. Unlike
        /// the string version below, index maps to StandardInteger and account to StandardText.
        /// Unlisted codes give Unknown.
        /// </summary>
        private static FieldType GetFieldTypeEnum(int smartListFieldType, bool showCurrencySymbol)
        {
            switch (smartListFieldType)
            {
                //Integer, Long Integer, Index
                case SmartListFieldTypeIdInteger:
                case SmartListFieldTypeIdLongInteger:
                case SmartListFieldTypeIdIndex:
                    return FieldType.StandardInteger;

                //Date
                case SmartListFieldTypeIdDate:
                    return FieldType.StandardDate;

                //Currency
                case SmartListFieldTypeIdCurrency:
                    return showCurrencySymbol ? FieldType.StandardCurrency : FieldType.StandardNumber;

                //String
                case SmartListFieldTypeIdString:
                    return FieldType.StandardText;

                //Yes/No List
                case SmartListFieldTypeIdBoolean:
                    return FieldType.StandardBoolean;

                //Items List
                case SmartListFieldTypeIdList:
                    return FieldType.StandardList;

                //Account
                case SmartListFieldTypeIdAccount:
                    return FieldType.StandardText;

                //Phone
                case SmartListFieldTypeIdPhone:
                    return FieldType.StandardPhone;

                //SSN
                case SmartListFieldTypeIdSsn:
                    return FieldType.StandardText;

                //Time
                case SmartListFieldTypeIdTime:
                    return FieldType.StandardTime;

                //General
                default:
                    return FieldType.Unknown;
            }
        }

        /// <summary>
        /// Returns the type name stored in field metadata. Index and account both return the
        /// literal "AccountIndex" rather than an enum name. Currency becomes StandardCurrency only
        /// when the symbol is shown, and StandardNumber otherwise.
        /// </summary>
        private static string GetFieldType(int smartListFieldType, bool showCurrencySymbol)
        {
            switch (smartListFieldType)
            {
                //Integer, Long Integer
                case SmartListFieldTypeIdInteger:
                case SmartListFieldTypeIdLongInteger:
                    return GetFieldType(FieldType.StandardInteger);

                //Date
                case SmartListFieldTypeIdDate:
                    return GetFieldType(FieldType.StandardDate);

                //Currency
                case SmartListFieldTypeIdCurrency:
                    return showCurrencySymbol ? GetFieldType(FieldType.StandardCurrency) : GetFieldType(FieldType.StandardNumber);

                //String
                case SmartListFieldTypeIdString:
                    return GetFieldType(FieldType.StandardText);

                //Yes/No List
                case SmartListFieldTypeIdBoolean:
                    return GetFieldType(FieldType.StandardBoolean);

                //Items List
                case SmartListFieldTypeIdList:
                    return GetFieldType(FieldType.StandardList);

                //Index Table
                case SmartListFieldTypeIdIndex:
                case SmartListFieldTypeIdAccount:
                    return "AccountIndex";

                //Phone
                case SmartListFieldTypeIdPhone:
                    return GetFieldType(FieldType.StandardPhone);

                //SSN
                case SmartListFieldTypeIdSsn:
                    return GetFieldType(FieldType.StandardText);

                //Time
                case SmartListFieldTypeIdTime:
                    return GetFieldType(FieldType.StandardTime);

                //General
                default:
                    return GetFieldType(FieldType.Unknown);
            }
        }

        /// <summary>
        /// Returns the enum member's name, for example "StandardInteger".
        /// </summary>
        private static string GetFieldType(FieldType type)
        {
            return Enum.GetName(typeof(FieldType), type);
        }

        /// <summary>
        /// Builds query restrictions from the SLB11200 rows with Apply_Restriction_To 1, in
        /// LNITMSEQ order, using values from SLB11300 and fields from the public GetFields. Rows
        /// whose field can't be found are skipped. Every restriction is joined with And, and the
        /// first is then set to None so the list reads as one And chain.
        /// </summary>
        public static List<QueryRestrictionModel> GetRestrictions(DbConnection db, string systemDatabase, string entity)
        {
            var items = new List<QueryRestrictionModel>();

            // Substring(4) strips the "slb-" prefix, as in GetTables.
            var smartListId = entity.Substring(4);

            //Get restriction fields
            var sql = $"select * from {systemDatabase}..SLB11200 " +
                      $"where SmartList_ID = {DatabaseHelper.FormatString(smartListId)} " +
                      "and Apply_Restriction_To = 1 order by LNITMSEQ";
            var ds = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (ds == null)
            {
                return items;
            }

            // With no restriction rows, the value and field queries are skipped.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return items;
            }

            //Get restriction values
            sql = $"select * from {systemDatabase}..SLB11300 " +
                  $"where SmartList_ID = {DatabaseHelper.FormatString(smartListId)}";
            var valueDataSet = DatabaseHelper.GetDataSet(db, sql) as DataSet;
            // Value rows for the whole SmartList are read once and matched to each restriction by
            // LNITMSEQ below.
            var values = GetRestrictionValues(valueDataSet.Tables[0]);

            //Get fields
            var fields = GetFields(db, systemDatabase, smartListId);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var tableNumber = int.Parse(row["Table_Number"].ToString());
                var fieldNumber = int.Parse(row["Field_Number"].ToString());

                var field = fields.FirstOrDefault(item => item.Table_Number == tableNumber && item.Field_Number == fieldNumber);

                if (field != null)
                {
                    // FIELDTYPE, not the summary type, decides how constants are formatted.
                    var fieldType = GetFieldTypeEnum(field.FIELDTYPE, field.Show_Currency_Symbol);
                    var restrictionType = GetRestrictionType(int.Parse(row["Restriction_Type"].ToString()));
                    var restriction = new QueryRestrictionModel
                    {
                        Conjunctive = RestrictionConjunctive.And,
                        Type = restrictionType
                    };

                    // With no TXTFIELD, the restriction binds FieldName on T{n}. On Table_Number
                    // 0, TXTFIELD is used as a script. Otherwise TXTFIELD is taken as a column
                    // name on T{n}.
                    if (string.IsNullOrWhiteSpace(field.TXTFIELD))
                    {
                        restriction.Field = new QueryFieldModel
                        {
                            Name = field.FieldName,
                            TableName = $"T{field.Table_Number}"
                        };
                    }
                    else if (field.Table_Number == 0)
                    {
                        restriction.Field = new QueryFieldModel
                        {
                            Script = field.TXTFIELD
                        };
                    }
                    else
                    {
                        restriction.Field = new QueryFieldModel
                        {
                            Name = field.TXTFIELD,
                            TableName = $"T{field.Table_Number}"
                        };
                    }

                    // LNITMSEQ links this restriction row to its value rows.
                    var lineItem = int.Parse(row["LNITMSEQ"].ToString());

                    switch (restrictionType)
                    {
                        //Between
                        case RestrictionType.Between:
                        case RestrictionType.NotBetween:
                            {
                                // Between and Not Between read both ends from one value row: the
                                // From side for the first value and the To side for the second.
                                var value = values.FirstOrDefault(item => item.LineItem == lineItem);

                                restriction.Values = new List<QueryRestrictionValueModel>
                                {
                                    GetRestrictionValue(fieldType, value),
                                    GetRestrictionValue(fieldType, value, true)
                                };

                                break;
                            }

                        //One Of / Not One Of
                        case RestrictionType.OneOf:
                        case RestrictionType.NotOneOf:
                            {
                                // One Of and Not One Of take every value row with this LNITMSEQ,
                                // in the order they were read.
                                var filterValues = values.Where(item => item.LineItem == lineItem).ToList();
                                restriction.Values = new List<QueryRestrictionValueModel>();

                                foreach (var filterValue in filterValues)
                                {
                                    restriction.Values.Add(GetRestrictionValue(fieldType, filterValue));
                                }

                                break;
                            }

                        //All other restriction types
                        default:
                            {
                                // Other restriction types use the first value row for this
                                // LNITMSEQ.
                                var value = values.FirstOrDefault(item => item.LineItem == lineItem);
                                restriction.Value = GetRestrictionValue(fieldType, value);

                                break;
                            }
                    }

                    items.Add(restriction);
                }
            }

            //Set the first one to the root conjunctive type
            if (items.Count > 0)
            {
                items[0].Conjunctive = RestrictionConjunctive.None;
            }

            return items;
        }

        /// <summary>
        /// Maps the stored restriction code to RestrictionType. Codes 14 and 15, and any other
        /// unlisted value, fall to GreaterThanOrEqualTo.
        /// </summary>
        private static RestrictionType GetRestrictionType(int type)
        {
            switch (type)
            {
                //Less Than Or Equal To
                case 1:
                    return RestrictionType.LessThanOrEqualTo;

                //Greater Than Or Equal To
                case 2:
                    return RestrictionType.GreaterThanOrEqualTo;

                //Not Equal To
                case 3:
                    return RestrictionType.DoesNotEqual;

                //Between
                case 4:
                    return RestrictionType.Between;

                //Equal
                case 5:
                    return RestrictionType.Equals;

                //Less Than
                case 6:
                    return RestrictionType.LessThan;

                //Greater Than
                case 7:
                    return RestrictionType.GreaterThan;

                //Contains
                case 8:
                    return RestrictionType.Contains;

                //Begins With
                case 9:
                    return RestrictionType.StartsWith;

                //Does Not Contain
                case 10:
                    return RestrictionType.DoesNotContain;

                //Not Between
                case 11:
                    return RestrictionType.NotBetween;

                //End With
                case 12:
                    return RestrictionType.EndsWith;

                //One Of
                case 13:
                    return RestrictionType.OneOf;

                //Not One Of
                case 16:
                    return RestrictionType.NotOneOf;

                //General
                default:
                    return RestrictionType.GreaterThanOrEqualTo;
            }
        }

        /// <summary>
        /// Reads all SLB11300 value rows. The From and To strings both come from STRGA255, while
        /// amounts, dates and times each have their own From and To columns. The parses use the
        /// current culture and throw on empty or malformed text.
        /// </summary>
        private static List<SmartListBuilderRestrictionValue> GetRestrictionValues(DataTable data)
        {
            var items = new List<SmartListBuilderRestrictionValue>();

            if (data == null)
            {
                return items;
            }

            if (data.Rows.Count == 0)
            {
                return items;
            }

            items.AddRange(data.Rows.Cast<DataRow>().Select(row => new SmartListBuilderRestrictionValue
            {
                LineItem = int.Parse(row["LNITMSEQ"].ToString()),
                ValueNumber = int.Parse(row["Value_Number"].ToString()),
                FromStringValue = row["STRGA255"].ToString()?.Trim(),
                ToStringValue = row["STRGA255"].ToString()?.Trim(),
                FromAmount = decimal.Parse(row["From_Amount"].ToString()),
                ToAmount = decimal.Parse(row["To_Amount"].ToString()),
                FromDate = DateTime.Parse(row["STRTDATE"].ToString()),
                ToDate = DateTime.Parse(row["ENDDATE"].ToString()),
                FromTime = DateTime.Parse(row["STRTTIME"].ToString()),
                ToTime = DateTime.Parse(row["ENDTIME"].ToString())
            }));

            return items;
        }

        /// <summary>
        /// Builds one restriction value, with secondValue choosing the To side. For date fields, an
        /// amount other than 1 is looked up as a relative-date code: 8 gives DateValue.Today, and
        /// an unmapped code gives a null DateValue. An amount of exactly 1 uses the stored date as
        /// a yyyy-MM-dd constant instead.
        /// </summary>
        private static QueryRestrictionValueModel GetRestrictionValue(FieldType fieldType, SmartListBuilderRestrictionValue value, bool secondValue = false)
        {
            var restrictionValue = new QueryRestrictionValueModel();

            if (secondValue)
            {
                // This branch mirrors the From branch below but reads ToAmount, ToStringValue,
                // ToDate and ToTime.
                if (fieldType == FieldType.StandardDate && value.ToAmount != decimal.One)
                {
                    restrictionValue.Type = RestrictionValueType.DateTimeValue;
                    // The amount is truncated to int before the code lookup.
                    restrictionValue.DateValue = GetRestrictionDateValue((int)value.ToAmount);
                }
                else
                {
                    restrictionValue.Type = RestrictionValueType.Constant;
                    restrictionValue.ConstantValue = GetRestrictionConstantValue(fieldType, value.ToStringValue, value.ToAmount, value.ToDate, value.ToTime);
                }
            }
            else
            {
                if (fieldType == FieldType.StandardDate && value.FromAmount != decimal.One)
                {
                    restrictionValue.Type = RestrictionValueType.DateTimeValue;
                    restrictionValue.DateValue = GetRestrictionDateValue((int)value.FromAmount);
                }
                else
                {
                    restrictionValue.Type = RestrictionValueType.Constant;
                    restrictionValue.ConstantValue = GetRestrictionConstantValue(fieldType, value.FromStringValue, value.FromAmount, value.FromDate, value.FromTime);
                }
            }

            return restrictionValue;
        }

        /// <summary>
        /// Formats a constant by field type. Numbers use the invariant culture. Integer, list and
        /// boolean values are truncated by the cast, so 2.7 gives "2". Dates use yyyy-MM-dd, times
        /// use the current culture's short time pattern, and anything else uses the stored string.
        /// </summary>
        private static string GetRestrictionConstantValue(FieldType fieldType, string stringValue, decimal numberValue, DateTime dateValue, DateTime timeValue)
        {
            switch (fieldType)
            {
                case FieldType.StandardCurrency:
                case FieldType.StandardPercentage:
                case FieldType.StandardNumber:
                    return numberValue.ToString(CultureInfo.InvariantCulture);

                case FieldType.StandardInteger:
                case FieldType.StandardList:
                case FieldType.StandardBoolean:
                    return ((int)numberValue).ToString();

                case FieldType.StandardDate:
                    return dateValue.ToString("yyyy-MM-dd");

                case FieldType.StandardTime:
                    return timeValue.ToString("t");

                default:
                    return stringValue;
            }
        }

        /// <summary>
        /// Maps relative-date codes from From_Amount or To_Amount. Codes outside 2 to 8 return
        /// null.
        /// </summary>
        private static DateValue? GetRestrictionDateValue(int value)
        {
            switch (value)
            {
                //Today
                case 8:
                    return DateValue.Today;

                //Tomorrow
                case 4:
                    return DateValue.Tomorrow;

                //Yesterday
                case 5:
                    return DateValue.Yesterday;

                //Last Week Same Day
                case 2:
                    return DateValue.LastSameDay;

                //Last Month Same Day
                case 3:
                    return DateValue.LastMonthSameDay;

                //Last Year Same Day
                case 6:
                    return DateValue.LastYearSameDay;

                //Next Year Same Day
                case 7:
                    return DateValue.NextYearSameDay;

                //General
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the LNITMSEQ values, as strings, stored in SLB11500 for one field. The list is
        /// empty when no DataSet or no rows come back.
        /// </summary>
        private static List<string> GetNegativeValues(DbConnection db, string systemDatabase, string smartListId, int tableNumber, int fieldNumber)
        {
            var negativeValues = new List<string>();

            //Get the line items
            var negativeValuesSql = $"select LNITMSEQ from {systemDatabase}..SLB11500 " +
                                    $"where SmartList_ID = {DatabaseHelper.FormatString(smartListId)} " +
                                    $"and Table_Number = {tableNumber} and Field_Number = {fieldNumber}";
            var negativeValuesDataSet = DatabaseHelper.GetDataSet(db, negativeValuesSql) as DataSet;

            // ReSharper disable once InvertIf
            if (negativeValuesDataSet == null)
            {
                return negativeValues;
            }

            if (negativeValuesDataSet.Tables[0].Rows.Count > 0)
            {
                negativeValues.AddRange(negativeValuesDataSet.Tables[0].Rows.Cast<DataRow>().Select(row => row["LNITMSEQ"].ToString()));
            }

            return negativeValues;
        }

        /// <summary>
        /// Reads Summary_SmartList_CB for one SmartList. If the helper returns null,
        /// Convert.ToBoolean gives false, so the list counts as a non-summary list.
        /// </summary>
        public static bool IsSummarySmartList(DbConnection db, string systemDatabase, string smartListId)
        {
            var sql = $"select Summary_SmartList_CB from {systemDatabase}..SLB10000 " +
                      $"where SmartList_ID = {DatabaseHelper.FormatString(smartListId)}";

            return Convert.ToBoolean(DatabaseHelper.GetSingleValue(db, sql));
        }

        /// <summary>
        /// Reads the raw SLB10200 rows of a SmartList, optionally for one table, without the
        /// FIELDTYPE, display or Column_Order filters the metadata queries use, so hidden and
        /// type-0 fields are included. TableName here holds the field's own TBLPHYSNM, Object_Type
        /// is fixed at 0, and an empty key list is used. GetTables and GetRestrictions rely on this
        /// complete list.
        /// </summary>
        public static List<SmartListBuilderField> GetFields(DbConnection db, string systemDatabase, string smartListId, int? tableNumber = null)
        {
            //Get the list of SmartList fields
            var sql = $"select Table_Number, SmartList_Display_Name as FieldAlias, TBLPHYSNM as FieldName, SmartList_Field_Name, FIELDTYPE, Default_Display, Display_Field, TXTFIELD, Field_Number, TBLPHYSNM as TableName, Display_As_Negative, Negative_Table, Negative_Field, DECPLCUR, Summary_Method, Show_Currency_Symbol, Show_Percentage_Symbol, Display_As_Account, Display_As_Note, 0 as Object_Type from {systemDatabase}..SLB10200 where SmartList_ID = {DatabaseHelper.FormatString(smartListId)}";

            if (tableNumber.HasValue)
            {
                // tableNumber is inlined as an integer, so the filter needs no quoting.
                sql += $" and Table_Number = {tableNumber}";
            }

            var ds = DatabaseHelper.GetDataSet(db, sql) as DataSet;

            if (ds == null)
            {
                return new List<SmartListBuilderField>();
            }

            var keys = new List<string>();

            return ds.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartListBuilderField(row, keys)).ToList();
        }

        /// <summary>
        /// Resolves a query field to its SmartList field and returns that field's summary SQL,
        /// aliased unless useAlias is false. Returns null when no field matches.
        /// </summary>
        public static string GetSummaryFieldSql(QueryFieldModel field, List<SmartListBuilderField> fields, DbConnection db, string smartListId, string databaseName, string companyName, string companyId, bool useAlias = true)
        {
            var smartListField = FindSmartListBuilderField(field, fields);
            var alias = useAlias ? field.Alias : null;

            if (smartListField != null)
            {
                return GetSummaryFieldSql(smartListField, alias, fields, db, smartListId, databaseName, companyName, companyId);
            }

            return null;
        }

        /// <summary>
        /// Resolves a query field to its SmartList field and returns its plain SQL expression, or
        /// null when nothing matches.
        /// </summary>
        public static string GetFieldSql(QueryFieldModel field, List<SmartListBuilderField> fields, DbConnection db, string smartListId, string databaseName)
        {
            var smartListField = FindSmartListBuilderField(field, fields);

            if (smartListField != null)
            {
                return GetFieldSql(smartListField, fields, db, smartListId, databaseName);
            }

            return null;
        }

        /// <summary>
        /// Finds the SmartList field behind a query field in three tries, in order: FieldName plus
        /// table alias, then TXTFIELD plus table alias, then TXTFIELD equal to the query field's
        /// Script in any table. For example, Name "CUSTNMBR" with TableName "T1" matches a table 1
        /// field named CUSTNMBR before any TXTFIELD is considered.
        /// </summary>
        private static SmartListBuilderField FindSmartListBuilderField(QueryFieldModel field, List<SmartListBuilderField> fields)
        {
            var smartListField = fields.FirstOrDefault(item => item.FieldName == field.Name && field.TableName == $"T{item.Table_Number}");

            if (smartListField != null)
            {
                return smartListField;
            }

            smartListField = fields.FirstOrDefault(item => item.TXTFIELD == field.Name && field.TableName == $"T{item.Table_Number}");

            if (smartListField != null)
            {
                return smartListField;
            }

            //Check if the filter uses the static text
            smartListField = fields.FirstOrDefault(item => item.TXTFIELD == field.Script);

            return smartListField;
        }

        /// <summary>
        /// Exact lookup by table and field number, used to find the partner of a negative-value
        /// field.
        /// </summary>
        private static SmartListBuilderField FindSmartListBuilderField(List<SmartListBuilderField> fields, int tableNumber, int fieldNumber)
        {
            return fields.FirstOrDefault(item => item.Table_Number == tableNumber && item.Field_Number == fieldNumber);
        }

        /// <summary>
        /// Returns the field's expression for a summary query. Group By gives the bare expression,
        /// and other methods wrap it in the aggregate from GetSummaryMethod. A non-blank alias is
        /// appended as a quoted name with single quotes doubled. A Sum field AMOUNT on table 3
        /// aliased Total yields "SUM(T3.[AMOUNT]) as 'Total'".
        /// </summary>
        public static string GetSummaryFieldSql(SmartListBuilderField field, string alias, List<SmartListBuilderField> fields, DbConnection db, string smartListId, string databaseName, string companyName, string companyId)
        {
            if (!string.IsNullOrWhiteSpace(field.TXTFIELD))
            {
                // Literal backslash-r sequences become spaces first. Running this again on an
                // already cleaned field changes nothing further.
                field.TXTFIELD = field.TXTFIELD.Replace("\\r", " ").Trim();
                // <<COMPANY_ID>> and <<COMPANY_NAME>> become quoted literals with single quotes
                // doubled, so O'Neil becomes 'O''Neil'.
                field.TXTFIELD = field.TXTFIELD.Replace("<<COMPANY_ID>>", "'" + companyId?.Replace("'", "''") + "'").Replace("<<COMPANY_NAME>>", "'" + companyName.Replace("'", "''") + "'");
            }

            //Group By = 1
            if (field.Summary_Method == SummaryMethodGroupBy)
            {
                // An empty or whitespace alias leaves the expression unnamed.
                return string.IsNullOrWhiteSpace(alias) ? GetFieldSql(field, fields, db, smartListId, databaseName) : GetFieldSql(field, fields, db, smartListId, databaseName) + " as '" + alias.Replace("'", "''") + "'";
            }

            //Group By = 1 + other selected method
            return string.IsNullOrWhiteSpace(alias) ? GetSummaryMethod(field.Summary_Method) + "(" + GetFieldSql(field, fields, db, smartListId, databaseName) + ")" : GetSummaryMethod(field.Summary_Method) + "(" + GetFieldSql(field, fields, db, smartListId, databaseName) + ") as '" + alias.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Turns one SmartList field into a SQL expression. The checks run in order: TXTFIELD, the
        /// note flag, the account flag, a percentage on a non-currency type, the negative flag, and
        /// finally the bracketed column T{n}.[FieldName]. A TXTFIELD is returned as it stands,
        /// without a table prefix, and negative handling goes through GetNegativeFieldSql.
        /// </summary>
        public static string GetFieldSql(SmartListBuilderField field, List<SmartListBuilderField> fields, DbConnection db, string smartListId, string databaseName)
        {
            if (!string.IsNullOrWhiteSpace(field.TXTFIELD))
            {
                //Use a static text field
                if (!field.Display_As_Negative)
                {
                    return field.TXTFIELD;
                }

                return GetNegativeFieldSql(field.TXTFIELD, field, fields, db, smartListId, databaseName);
            }

            //Show as note overrides all other flags
            if (field.Display_As_Note)
            {
                return GetNoteFieldScript(field);
            }

            if (field.Display_As_Account)
            {
                return GetAccountFieldScript(field);
            }

            // Currency fields with the percentage flag skip the scaling script and reach the
            // negative or plain column branches below.
            if (field.Show_Percentage_Symbol && field.FIELDTYPE != SmartListFieldTypeIdCurrency)
            {
                //Show a percentage value
                var value = GetPercentageFieldScript(field);

                if (!field.Display_As_Negative)
                {
                    return value;
                }

                return GetNegativeFieldSql(value, field, fields, db, smartListId, databaseName);
            }

            if (field.Display_As_Negative)
            {
                // The column name is bracketed, so names that need quoting in SQL Server still
                // resolve.
                return GetNegativeFieldSql($@"T{field.Table_Number}.[{field.FieldName}]", field, fields, db, smartListId, databaseName);
            }

            //Use a sql field
            return $@"T{field.Table_Number}.[{field.FieldName}]";
        }

        /// <summary>
        /// Finds the partner field by Negative_Table and Negative_Field; with none, the input SQL
        /// comes back unchanged. Otherwise the partner's own SQL, built through GetFieldSql, and
        /// its SLB11500 values are passed with the input to the three-argument overload, whose
        /// result is returned.
        /// </summary>
        private static string GetNegativeFieldSql(string sql, SmartListBuilderField field, List<SmartListBuilderField> fields, DbConnection db, string smartListId, string databaseName)
        {
            var negativeField = FindSmartListBuilderField(fields, field.Negative_Table, field.Negative_Field);

            if (negativeField == null)
            {
                return sql;
            }

            var negativeValues = GetNegativeValues(db, databaseName, smartListId, negativeField.Table_Number, negativeField.Field_Number);

            return GetNegativeFieldSql(sql, GetFieldSql(negativeField, fields, db, smartListId, databaseName), negativeValues);
        }

        private static string GetNegativeFieldSql(string field, string negativeField, List<string> negativeValues)
        {
            return field;
        }

        /// <summary>
        /// Maps Summary_Method to the SQL aggregate. Count, Group By and any unknown value fall to
        /// COUNT, though GetSummaryFieldSql handles Group By before it reaches here.
        /// </summary>
        private static string GetSummaryMethod(int value)
        {
            switch (value)
            {
                //Sum
                case SummaryMethodSum:
                    return "SUM";

                //Average
                case SummaryMethodAverage:
                    return "AVG";

                //Max
                case SummaryMethodMax:
                    return "MAX";

                //Min
                case SummaryMethodMin:
                    return "MIN";

                //General
                default:
                    return "COUNT";
            }
        }
    }
}
