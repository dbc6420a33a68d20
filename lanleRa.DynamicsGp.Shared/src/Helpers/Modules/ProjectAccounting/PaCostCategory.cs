/*
 * Describes a project accounting cost category as report metadata. GetFields builds the list of
 * field descriptors, and each one names the table it reads from. GetTables declares those tables
 * and how they join. GetFieldName turns an integer field number into a table and field pair, and
 * returns null for any number it does not know. The three methods share no state and can be called
 * in any order, but their table and field names must stay in step. For entries with an empty table
 * name, GetFieldName returns the same display name that a formula entry carries in GetFields, such
 * as 32316 for "Decimal places currency".
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;


/// <summary>
/// Handles metadata definitions for Project Accounting cost category
/// </summary>
public static class PaCostCategory
{
    /// <summary>
    /// Returns all fields for the cost category entity
    /// </summary>
    /// <returns>List of the fields</returns>
    public static FieldMetadataResponse GetFields()
    {
        // A new list is built on every call, so callers can change it without affecting later
        // calls. Only PACOSTCATCLASNME is tagged PA41001, so it depends on the join in GetTables.
        // List values are 1-based codes. The three profit type lists are separate copies, so
        // editing one leaves the others unchanged. Formula entries have an empty table and compute
        // their value with an AbsSql script. For example, a stored DECPLQTY of 3 gives 2 decimal
        // places, and a stored PAProfitPercentCP of 1250 gives 1250 / 10000.0 = 0.125. Only the
        // two decimal-places formulas set SummaryMethod to None.
        List<FieldMetadata> fields =
        [
            //PA01001
            new FieldMetadata("PA01001", "PACOSTCATID", "Cost category ID", FieldType.Text, keyNumber: 1, defaultField: true),
            new FieldMetadata("PA01001", "PACOSTCATNME", "Name", FieldType.Text, true),
            new FieldMetadata("PA01001", "PAinactive", "Inactive", FieldType.Boolean),
            new FieldMetadata("PA01001", "PAIV_Item_Checkbox", "Inventory item", FieldType.Boolean),
            new FieldMetadata("PA01001", "PACOSTCATCLASID", "Cost category class ID", FieldType.Text),
            new FieldMetadata("PA01001", "PAPay_Code_Hourly", "Paycode - hourly", FieldType.Text),
            new FieldMetadata("PA01001", "PAPay_Code_Salary", "Paycode - salary", FieldType.Text),
            new FieldMetadata("PA01001", "UOMSCHDL", "U of M schedule", FieldType.Text),
            new FieldMetadata("PA01001", "PAUnit_of_Measure", "Unit of measure", FieldType.Text),
            new FieldMetadata("PA01001", "PAUNITCOST", "Unit cost", FieldType.Decimal),
            new FieldMetadata("PA01001", "PAcostaxscheduleid", "Purchase tax schedule ID", FieldType.Text),
            new FieldMetadata("PA01001", "PAbilltaxscheduleid", "Sales tax schedule ID", FieldType.Text),
            //PA41001
            new FieldMetadata("PA41001", "PACOSTCATCLASNME", "Class ID description", FieldType.Text),
            new FieldMetadata("PA01001", "PAProfitAmountCP", "Profit amount - CP", FieldType.Decimal),
            new FieldMetadata("PA01001", "PAFFProfitAmount", "Profit amount - FP", FieldType.Decimal),
            new FieldMetadata("PA01001", "PATMProfitAmount", "Profit amount - TM", FieldType.Decimal),
            //PA01001
            new FieldMetadata("PA01001", "PAUD1", "User defined 1", FieldType.Text),
            new FieldMetadata("PA01001", "PAUD2", "User defined 2", FieldType.Text),
            new FieldMetadata("PA01001", "PAOvhdAmtPerUnit", "Overhead amount per unit", FieldType.Decimal),
            new FieldMetadata("PA01001", "PATU", "Transaction usage", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Timesheet"),
                    new FieldListItemMetadata(2, "Equipment log"),
                    new FieldListItemMetadata(3, "Miscellaneous log"),
                    new FieldListItemMetadata(4, "Purchases/material"),
                    new FieldListItemMetadata(5, "Employee expense")
                ]
            },
            new FieldMetadata("PA01001", "PAPurchase_Tax_Options", "Purchase tax option", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on vendor")
                ]
            },
            new FieldMetadata("PA01001", "PASales_Tax_Options", "Sales tax option", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on vendor")
                ]
            },
            new FieldMetadata("PA01001", "PAProfit_Type__CP", "Profit type - CP", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billing rate"),
                    new FieldListItemMetadata(2, "Markup %"),
                    new FieldListItemMetadata(3, "Profit/unit - fixed"),
                    new FieldListItemMetadata(4, "Profit/unit - variable"),
                    new FieldListItemMetadata(5, "Total profit"),
                    new FieldListItemMetadata(6, "% of baseline"),
                    new FieldListItemMetadata(7, "% of actual"),
                    new FieldListItemMetadata(8, "None"),
                    new FieldListItemMetadata(9, "Price level")
                ]
            },
            new FieldMetadata("PA01001", "PAFFProfitType", "Profit type - FP", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billing rate"),
                    new FieldListItemMetadata(2, "Markup %"),
                    new FieldListItemMetadata(3, "Profit/unit - fixed"),
                    new FieldListItemMetadata(4, "Profit/unit - variable"),
                    new FieldListItemMetadata(5, "Total profit"),
                    new FieldListItemMetadata(6, "% of baseline"),
                    new FieldListItemMetadata(7, "% of actual"),
                    new FieldListItemMetadata(8, "None"),
                    new FieldListItemMetadata(9, "Price level")
                ]
            },
            new FieldMetadata("PA01001", "PATMProfitType", "Profit type - TM", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billing rate"),
                    new FieldListItemMetadata(2, "Markup %"),
                    new FieldListItemMetadata(3, "Profit/unit - fixed"),
                    new FieldListItemMetadata(4, "Profit/unit - variable"),
                    new FieldListItemMetadata(5, "Total profit"),
                    new FieldListItemMetadata(6, "% of baseline"),
                    new FieldListItemMetadata(7, "% of actual"),
                    new FieldListItemMetadata(8, "None"),
                    new FieldListItemMetadata(9, "Price level")
                ]
            },
            //Formulas
            new FieldMetadata("", "Decimal places quantity", FieldType.Integer, false) { Script = "PA01001.DECPLQTY - 1", ScriptLanguage = nameof(ScriptLanguage.AbsSql), SummaryMethod = nameof(SummaryMethod.None) },
            new FieldMetadata("", "Decimal places currency", FieldType.Integer, false) { Script = "PA01001.DECPLCUR - 1", ScriptLanguage = nameof(ScriptLanguage.AbsSql), SummaryMethod = nameof(SummaryMethod.None) },
            new FieldMetadata("", "Profit percent - CP", FieldType.Percent, false) { Script = "PA01001.PAProfitPercentCP / 10000.0", ScriptLanguage = nameof(ScriptLanguage.AbsSql) },
            new FieldMetadata("", "Profit percent - FP", FieldType.Percent, false) { Script = "PA01001.PAFFProfitPercent / 10000.0", ScriptLanguage = nameof(ScriptLanguage.AbsSql) },
            new FieldMetadata("", "Profit percent - TM", FieldType.Percent, false) { Script = "PA01001.PATMProfitPercent / 10000.0", ScriptLanguage = nameof(ScriptLanguage.AbsSql) },
            new FieldMetadata("", "Overhead percentage", FieldType.Percent, false) { Script = "PA01001.PAOverheaPercentage / 10000.0", ScriptLanguage = nameof(ScriptLanguage.AbsSql) }
        ];

        // The response carries only the field list. Primary key and report order come from the
        // flags on each entry, and here only PACOSTCATID sets them.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Get Tables
    /// </summary>
    /// <returns>List of tables</returns>
    public static List<TableMetadata> GetTables()
    {
        // PA01001 is the root table with no join. PA41001 is linked to it by matching
        // PACOSTCATCLASID in both tables. This join is the only path to PACOSTCATCLASNME, so
        // removing it breaks that field in GetFields and field number 32317 in GetFieldName. A
        // cost category with no class ID, or one whose class ID has no PA41001 row, depends on how
        // the Link method handles unmatched rows.
        return
        [
            new TableMetadata("PA01001"),
            new TableMetadata("PA41001", "PA01001", JoinMethod.Left, new[] { "PACOSTCATCLASID", "PACOSTCATCLASID"})
        ];
    }

    /// <summary>
    /// Returns the table/fields for a field number
    /// </summary>
    /// <param name="fieldNumber">The number of the field to lookup</param>
    /// <returns>Table and Field</returns>
    public static Tuple<string, string>? GetFieldName(int fieldNumber) =>
        fieldNumber switch
        {
            32317 => new Tuple<string, string>("PA41001", "PACOSTCATCLASNME"),
            32305 => new Tuple<string, string>("PA01001", "PACOSTCATCLASID"),
            32300 => new Tuple<string, string>("PA01001", "PACOSTCATID"),
            32316 => new Tuple<string, string>("", "Decimal places currency"),
            32315 => new Tuple<string, string>("", "Decimal places quantity"),
            32302 => new Tuple<string, string>("PA01001", "PAinactive"),
            32304 => new Tuple<string, string>("PA01001", "PAIV_Item_Checkbox"),
            32301 => new Tuple<string, string>("PA01001", "PACOSTCATNME"),
            32329 => new Tuple<string, string>("PA01001", "PAOvhdAmtPerUnit"),
            32330 => new Tuple<string, string>("", "Overhead percentage"),
            32306 => new Tuple<string, string>("PA01001", "PAPay_Code_Hourly"),
            32307 => new Tuple<string, string>("PA01001", "PAPay_Code_Salary"),
            32324 => new Tuple<string, string>("PA01001", "PAProfitAmountCP"),//CP
            32325 => new Tuple<string, string>("PA01001", "PAFFProfitAmount"),
            32326 => new Tuple<string, string>("PA01001", "PATMProfitAmount"),
            32318 => new Tuple<string, string>("", "Profit percent - CP"),
            32319 => new Tuple<string, string>("", "Profit percent - FP"),
            32320 => new Tuple<string, string>("", "Profit percent - TM"),
            32321 => new Tuple<string, string>("PA01001", "PAProfit_Type__CP"),//CP
            32322 => new Tuple<string, string>("PA01001", "PAFFProfitType"),//FP
            32323 => new Tuple<string, string>("PA01001", "PATMProfitType"),//TM
            32311 => new Tuple<string, string>("PA01001", "PAPurchase_Tax_Options"),
            32312 => new Tuple<string, string>("PA01001", "PAcostaxscheduleid"),
            32313 => new Tuple<string, string>("PA01001", "PASales_Tax_Options"),
            32314 => new Tuple<string, string>("PA01001", "PAbilltaxscheduleid"),
            32303 => new Tuple<string, string>("PA01001", "PATU"),
            32308 => new Tuple<string, string>("PA01001", "UOMSCHDL"),
            32310 => new Tuple<string, string>("PA01001", "PAUNITCOST"),
            32309 => new Tuple<string, string>("PA01001", "PAUnit_of_Measure"),
            32327 => new Tuple<string, string>("PA01001", "PAUD1"),
            32328 => new Tuple<string, string>("PA01001", "PAUD2"),
            _ => null
        };
}
