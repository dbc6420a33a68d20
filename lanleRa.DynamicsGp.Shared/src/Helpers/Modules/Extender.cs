using lanleRa.DynamicsGp.Shared.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules
{
    /// <summary>
    /// Reads an Extender window (type 1, set up in EXT20100) or form (type 2, set up in EXT20200)
    /// as a SmartList Builder table. Key fields become columns "_1" to "_5" and every other field a
    /// column named after the field and its id ("Amount_12"), the names ValidateExtenderColumns
    /// checks.
    /// </summary>
    public static class Extender
    {
        private const int ExtenderTypeForm = 2;

        /// <summary>
        /// The fields of one window or form: its key fields first, then its fields in setup order,
        /// each with the data table that holds its values. A blank id, a missing setup row or a
        /// failed read gives an empty list. The database is left blank to read the setup tables of
        /// the connection's own database.
        /// </summary>
        public static List<ExtenderField> GetFields(DbConnection db, string database, int extenderType, string extenderId, Bugsnag.IClient bugsnag)
        {
            var fields = new List<ExtenderField>();

            if (string.IsNullOrWhiteSpace(extenderId))
            {
                return fields;
            }

            var prefix = string.IsNullOrWhiteSpace(database) ? "" : $"[{database.Replace("]", "]]")}]..";
            var isForm = extenderType == ExtenderTypeForm;
            var sql = isForm
                ? $"select * from {prefix}EXT20200 where Extender_Form_ID = @ExtenderId"
                : $"select * from {prefix}EXT20100 where Extender_Window_ID = @ExtenderId";

            var setup = GetRows(db, sql, bugsnag, ("@ExtenderId", extenderId));

            if (setup == null || setup.Rows.Count == 0)
            {
                return fields;
            }

            var row = setup.Rows[0];

            if (isForm)
            {
                // A form record is keyed by its own ID and described by its description.
                fields.Add(new ExtenderField { KeyNumber = 1, Name = "UD_Form_Field_ID", TableName = "EXT01200" });
                fields.Add(new ExtenderField { KeyNumber = 2, Name = "UD_Form_Field_Desc", TableName = "EXT01200" });
            }
            else
            {
                // A window keeps up to five key values of the window it is linked to; a key in use
                // has a key field set up.
                for (var keyNumber = 1; keyNumber <= 5; keyNumber++)
                {
                    var keyField = setup.Columns.Contains($"Extender_Key_Fields_{keyNumber}") ? row[$"Extender_Key_Fields_{keyNumber}"].ToString().Trim() : "";

                    if (keyField != "" && keyField != "0")
                    {
                        fields.Add(new ExtenderField { KeyNumber = keyNumber, Name = $"Extender_Key_Values_{keyNumber}", TableName = "EXT01100" });
                    }
                }
            }

            // The field ids of the window or form, in setup order; unused slots hold 0.
            var fieldIds = setup.Columns.Cast<DataColumn>()
                .Where(column => column.ColumnName.StartsWith("Extender_Field_IDs_", StringComparison.OrdinalIgnoreCase))
                .Select(column => int.TryParse(row[column].ToString(), out var id) ? id : 0)
                .Where(id => id > 0)
                .ToList();

            if (fieldIds.Count == 0)
            {
                return fields;
            }

            var definitions = GetRows(db, $"select Field_ID, FIELDNAM, FIELDTYPE from {prefix}EXT20010 where Field_ID in ({string.Join(", ", fieldIds.Select((_, i) => "@Field" + i))})", bugsnag,
                fieldIds.Select((id, i) => ("@Field" + i, (object)id)).ToArray());

            if (definitions == null)
            {
                return fields;
            }

            foreach (var fieldId in fieldIds)
            {
                var definition = definitions.Rows.Cast<DataRow>().FirstOrDefault(item => int.Parse(item["Field_ID"].ToString()) == fieldId);
                var tableName = definition == null ? null : GetDataTable(int.Parse(definition["FIELDTYPE"].ToString()), isForm);

                // A field whose type keeps no value of its own (a prompt, for example) has no data
                // table and no column.
                if (tableName != null)
                {
                    fields.Add(new ExtenderField { Name = definition["FIELDNAM"].ToString().Trim(), FieldId = fieldId, TableName = tableName });
                }
            }

            return fields;
        }

        /// <summary>
        /// A select of one row per window or form record: the key values, then each field's value
        /// read from its data table, blank (empty text, 1900-01-01 or 0) when the record has none.
        /// The company names the database of the data tables; blank uses the query's own database.
        /// </summary>
        public static string GetTableScript(DbConnection db, int extenderType, string extenderId, IEnumerable<ExtenderField> fields, string company, Bugsnag.IClient bugsnag)
        {
            var prefix = string.IsNullOrWhiteSpace(company) ? "" : $"[{company.Replace("]", "]]")}]..";
            var isForm = extenderType == ExtenderTypeForm;
            var columns = new List<string>();

            foreach (var field in fields)
            {
                if (field.KeyNumber.HasValue)
                {
                    columns.Add($"R.{field.Name} as [_{field.KeyNumber}]");
                    continue;
                }

                var (valueColumn, blank) = GetValueColumn(field.TableName);
                var alias = (field.Name.Trim() + "_" + field.FieldId).Replace("]", "]]");

                columns.Add($"isnull((select top 1 V.{valueColumn} from {prefix}{field.TableName} V where V.Extender_Record_ID = R.Extender_Record_ID and V.Field_ID = {field.FieldId}), {blank}) as [{alias}]");
            }

            var records = isForm ? "EXT01200" : "EXT01100";
            var idColumn = isForm ? "Extender_Form_ID" : "Extender_Window_ID";

            return $"select {string.Join(", ", columns)} from {prefix}{records} R where R.{idColumn} = {DatabaseHelper.FormatString(extenderId)}";
        }

        private static DataTable GetRows(DbConnection db, string sql, Bugsnag.IClient bugsnag, params (string Name, object Value)[] parameters)
        {
            var result = DatabaseHelper.GetDataSet(db, sql, parameters);

            if (result is Exception ex)
            {
                bugsnag?.Notify(ex);
            }

            return result is DataSet dataSet && dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }

        /// <summary>
        /// The data table for an Extender field type: strings (long and short string, lookup,
        /// linked lookup, phone, email, file, folder), dates, numbers (currency, integer, list,
        /// check box, percentage, quantity, account) and times. Forms keep theirs in the EXT012xx
        /// tables, windows in EXT011xx.
        /// </summary>
        private static string GetDataTable(int fieldType, bool isForm)
        {
            var suffix = fieldType switch
            {
                1 or 2 or 8 or 11 or 12 or 16 or 17 or 18 => "1",
                3 => "2",
                4 or 5 or 6 or 7 or 9 or 10 or 15 => "3",
                14 => "4",
                _ => null
            };

            return suffix == null ? null : (isForm ? "EXT0120" : "EXT0110") + suffix;
        }

        private static (string Column, string Blank) GetValueColumn(string tableName)
        {
            return tableName[^1] switch
            {
                '2' => ("DATE1", "'1900-01-01'"),
                '3' => ("TOTAL", "0"),
                '4' => ("TIME1", "'1900-01-01'"),
                _ => ("STRGA255", "''")
            };
        }
    }
}
