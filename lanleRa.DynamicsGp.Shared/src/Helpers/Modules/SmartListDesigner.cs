/*
 * Reads SmartList Designer definitions from a Dynamics GP database and turns them into entity,
 * table, field and restriction metadata. Each entry point either opens a connection from the
 * service and credentials or takes one. It builds a scope clause for the entity with
 * DesignerDefinition.Scope, reads the ADH tables with DesignerDefinition.Read, and passes the rows
 * to builders. GetFields merges the visible standard fields with the calculated fields. It then
 * asks SourceColumns to describe each physical table in every company database listed in SY01500,
 * and drops the standard fields whose column is missing there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules
{
    public static class SmartListDesigner
    {
        /// <summary>
        /// Each key gets an "sld-" prefix on the trimmed favorite type, and the group comes from
        /// the parent type. The method returns null when no data set or no table comes back, and an
        /// empty list when the table has no rows.
        /// </summary>
        public static List<EntityMetadata> GetEntities(Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            using DbConnection connection = DatabaseHelper.GetDbConnection(null, service, credentials);
            // Doubling each closing bracket keeps a name such as a]b quoted as [a]]b], so the name
            // cannot end the identifier early.
            string sql = $@"select * from [{service["Database"].Replace("]", "]]")}]..ADH00100";

            object? dataSetObj = DatabaseHelper.GetDataSet(connection, sql);

            List<EntityMetadata> entities = new List<EntityMetadata>();

            DataSet? ds = dataSetObj as DataSet;
            if (ds is null) return null!;
            if (ds.Tables.Count <= 0) return null!;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string key = dr["ASI_Favorite_Type"].ToString()?.Trim()!;
                string name = dr["ADHListName"].ToString()?.Trim()!;
                // A null or non-numeric parent type makes int.Parse throw, which ends the whole
                // listing.
                int parentKey = int.Parse(dr["ADHParentFavoriteType"].ToString()!);

                EntityMetadata entity = new EntityMetadata("sld-" + key, name, false, false)
                {
                    Group = ModuleHelper.GetSeriesName(parentKey, "SmartList Designer"),
                };

                entities.Add(entity);
            }

            return entities;
        }

        public static List<TableMetadata> GetTables(string entity, string database, DbConnection db)
        {
            // All three reads use this same scope, so fields, criteria and links describe the same
            // list.
            string scope = DesignerDefinition.Scope(db, database, entity);
            string db_prefix = $@"[{database.Replace("]", "]]")}].." ;

            // field select
            DataTable smartListFields = DesignerDefinition.Read(db,
                $@"select * from {db_prefix}ADH00101 where " + scope, entity);

            // criteria select
            DataTable smartListCriteria = DesignerDefinition.Read(db,
                $@"select * from {db_prefix}ADH00103 where " + scope, entity);
            DesignerRestrictions.Build(smartListCriteria, smartListFields, entity);

            // links select
            DataTable smartListLinks = DesignerDefinition.Read(db,
                $@"select * from {db_prefix}ADH00102 where " + scope, entity);

            return DesignerDefinition.BuildTables(smartListFields, smartListLinks, entity);
        }

        public static FieldMetadataResponse GetFields(string entity, Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            List<FieldMetadata> fields = new List<FieldMetadata>();
            
            using DbConnection connection = DatabaseHelper.GetDbConnection(null, service, credentials);

            string scope = DesignerDefinition.Scope(connection, service["Database"], entity);

            // Standard Fields
            string sql = $@"select * from [{service["Database"].Replace("]", "]]")}]..ADH00101 where {scope} and ADHFieldVisible = 1 order by ASI_Sequence";
            DataTable fieldsTable = DesignerDefinition.Read(connection, sql, entity);

            if (fieldsTable.Rows.Count > 0)
            {
                foreach (DataRow row in fieldsTable.Rows)
                {
                    int type = int.Parse(row["ASI_Field_Datatype"].ToString()!);
                    // Only a stored value of exactly 1 turns a flag on.
                    var currency = int.Parse(row["ADHShowCurrencySymbol"].ToString()!) == 1;
                    var percent = int.Parse(row["ADHShowPercentSign"].ToString()!) == 1;
                    // For example, datatype 4 with the currency flag set gives Currency even when
                    // the percent flag is also set, because GetFieldType checks currency first.
                    var fieldType = GetFieldType(type, currency, percent);

                    // A stored sequence of 0 becomes AdditionalData "1". The rows are already
                    // ordered by this sequence.
                    var index = int.Parse(row["ASI_Sequence"].ToString()!) + 1;

                    FieldMetadata field = new FieldMetadata()
                    {
                        Field = row["ADHFieldPhysicalName"].ToString()!.Trim(),
                        Name = row["ADHFieldDisplayName"].ToString()!.Trim(),
                        TableName = row["ADHTablePhysicalName"].ToString()!.Trim(),
                        Type = Enum.GetName(typeof(FieldType), fieldType),
                        AdditionalData = index.ToString(),
                        DefaultField = true
                    };

                    // Add DecimalPlaces if fieldType is currency, percent or decimal
                    if (new[] { FieldType.Decimal, FieldType.Currency, FieldType.Percent }.Contains(fieldType))
                    {
                        // DECPLCUR is read only for the three numeric kinds, so other field types
                        // leave DecimalPlaces unset.
                        field.DecimalPlaces = int.Parse(row["DECPLCUR"].ToString()!);
                    }

                    fields.Add(field);
                }
            }

            // Calculated Fields
            List<FieldMetadata> calculatedFields = GetCalculatedFields(connection, service["Database"], entity, scope);
            if (calculatedFields.Count > 0)
            {
                fields.AddRange(calculatedFields);
            }

            // A standard field whose source was described in every company database without a column
            // of that name is left out of the listing.
            List<(string Source, string Sql)> sources = fields
                .Where(field => string.IsNullOrWhiteSpace(field.Script) && !string.IsNullOrWhiteSpace(field.TableName))
                .Select(field => field.TableName)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(table => (table, (string?)$"select * from [{table.Replace("]", "]]")}]"))
                .ToList();

            List<string> databases = SourceColumns.Companies(connection, service["Database"]);
            List<SourceColumns.Column>? columns = SourceColumns.Describe(connection, databases, sources);
            // A null from Describe gives an empty map, which keeps every field. InAnyDatabase
            // lists a table only when it was described in at least databases.Count databases. With
            // three companies and a table found in two of them, that table is not in the map and
            // all its fields stay.
            Dictionary<string, HashSet<string>?> sourceColumns = columns == null
                ? new Dictionary<string, HashSet<string>?>()
                : SourceColumns.InAnyDatabase(columns, databases.Count);

            return new FieldMetadataResponse
            {
                Fields = SourceColumns.WithoutMissing(fields, sourceColumns)
            };
        }

        private static List<FieldMetadata> GetCalculatedFields(DbConnection db, string database, string entity, string scope)
        {
            List<FieldMetadata> calculatedFields = new List<FieldMetadata>();

            string sql_calc_fields = $@"select * from [{database.Replace("]", "]]")}]..ADH00104 where " + scope;
            DataTable calcFieldsTable = DesignerDefinition.Read(db, sql_calc_fields, entity);

            foreach (DataRow row in calcFieldsTable.Rows)
            {
                // Both flags are passed as false, so a calculated field of type 4 is always
                // Decimal.
                var fieldType = GetFieldType(int.Parse(row["ADHCalcFieldDatatype"].ToString()!), false, false);
                FieldMetadata field = new FieldMetadata()
                {
                    Script = row["ADHCalcFieldPhysicalVal"].ToString()!.Trim(),
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.MSSql)!,
                    Name = row["ADHCalculateFieldID"].ToString()!.Trim(),
                    Type = Enum.GetName(typeof(FieldType), fieldType)!,
                };

                calculatedFields.Add(field);
            }

            return calculatedFields;
        }

        private static FieldType GetFieldType(int type, bool isCurrency, bool isPercentage)
        {
            // Codes not listed here, such as 5, 9 or 11, map to Unknown.
            switch (type)
            {
                case 1:
                case 2:
                case 8:
                    return FieldType.Text;
                case 3:
                    return FieldType.Date;
                case 4:
                    if (isCurrency) return FieldType.Currency;
                    if (isPercentage) return FieldType.Percent;
                    return FieldType.Decimal;
                case 6:
                    return FieldType.DateTime;
                case 10:
                    return FieldType.Number;
                case 12:
                    return FieldType.Binary;
                case 7:
                    return FieldType.Time;
                default:
                    return FieldType.Unknown;
            }
        }

        /// <summary>
        /// Uses the same scope and the same criteria and field reads as GetTables, but returns the
        /// restrictions instead of the tables.
        /// </summary>
        public static List<QueryRestrictionModel> GetRestrictions(DbConnection db, string database, string entity)
        {
            string scope = DesignerDefinition.Scope(db, database, entity);

            // criteria and field select
            DataTable smartListCriteria = DesignerDefinition.Read(db,
                $@"select * from [{database.Replace("]", "]]")}]..ADH00103 where " + scope, entity);
            DataTable smartListFields = DesignerDefinition.Read(db,
                $@"select * from [{database.Replace("]", "]]")}]..ADH00101 where " + scope, entity);

            return DesignerRestrictions.Build(smartListCriteria, smartListFields, entity);
        }
    }
}
