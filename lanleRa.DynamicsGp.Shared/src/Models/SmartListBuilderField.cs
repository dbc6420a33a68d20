using System.Data;

namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A field of a SmartList Builder list, read from a row of SLB10200 (joined to SLB10100). A column
/// the row lacks leaves its property at the default.
/// </summary>
public class SmartListBuilderField
{
    /// <summary>
    /// SLB10200's Summary_Method for count; a counted field is an integer (field type 1).
    /// </summary>
    private const int SummaryMethodCount = 3;
    private const int FieldTypeInteger = 1;

    /// <summary>
    /// keys are the list's key field names (SLB10600); a field among them gets its 1-based
    /// position there as KeyNumber.
    /// </summary>
    public SmartListBuilderField(DataRow row, List<string> keys)
    {
        Table_Number = GetInt(row, "Table_Number");
        FieldAlias = GetString(row, "FieldAlias");
        FieldName = GetString(row, "FieldName");
        SmartList_Field_Name = GetString(row, "SmartList_Field_Name");
        FIELDTYPE = GetInt(row, "FIELDTYPE");
        Default_Display = GetBool(row, "Default_Display");
        TXTFIELD = GetString(row, "TXTFIELD");
        Field_Number = GetInt(row, "Field_Number");
        Display_As_Negative = GetBool(row, "Display_As_Negative");
        Negative_Table = GetInt(row, "Negative_Table");
        Negative_Field = GetInt(row, "Negative_Field");
        DECPLCUR = GetInt(row, "DECPLCUR");
        Summary_Method = GetInt(row, "Summary_Method");
        Show_Currency_Symbol = GetBool(row, "Show_Currency_Symbol");
        Show_Percentage_Symbol = GetBool(row, "Show_Percentage_Symbol");
        Display_As_Account = GetBool(row, "Display_As_Account");
        Display_As_Note = GetBool(row, "Display_As_Note");
        Object_Type = GetInt(row, "Object_Type");

        var key = keys?.IndexOf(SmartList_Field_Name) ?? -1;
        KeyNumber = key >= 0 ? key + 1 : null;
    }

    public int Table_Number { get; set; }

    public string FieldAlias { get; set; }

    public string FieldName { get; set; }

    public string SmartList_Field_Name { get; set; }

    public int FIELDTYPE { get; set; }

    public bool Default_Display { get; set; }

    public string TXTFIELD { get; set; }

    public int Field_Number { get; set; }

    public bool Display_As_Negative { get; set; }

    public int Negative_Table { get; set; }

    public int Negative_Field { get; set; }

    public int DECPLCUR { get; set; }

    public int Summary_Method { get; set; }

    public bool Show_Currency_Symbol { get; set; }

    public bool Show_Percentage_Symbol { get; set; }

    public bool Display_As_Account { get; set; }

    public bool Display_As_Note { get; set; }

    public int Object_Type { get; set; }

    public int? KeyNumber { get; set; }

    /// <summary>
    /// The field's type in a summary list: a count is an integer, any other summary keeps FIELDTYPE.
    /// </summary>
    public int Summary_Field_Type => Summary_Method == SummaryMethodCount ? FieldTypeInteger : FIELDTYPE;

    private static object GetValue(DataRow row, string column)
    {
        return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column] : null;
    }

    private static string GetString(DataRow row, string column) => GetValue(row, column)?.ToString()?.Trim();

    private static int GetInt(DataRow row, string column) => GetValue(row, column) is { } value ? Convert.ToInt32(value) : 0;

    private static bool GetBool(DataRow row, string column) => GetValue(row, column) is { } value && Convert.ToBoolean(value);
}
