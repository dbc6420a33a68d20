/*
 * Dispatches metadata and query-restriction lookups for project accounting entities to per-entity
 * static classes, picking the class by matching a kebab-case entity key in a switch. No state is
 * shared and no call order is needed. Each method covers a different set of keys, so a key that
 * one method accepts may be unknown to another. An unknown key gives null, an empty relationship
 * response or an empty form list, depending on the method.
 */
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

/// <summary>
/// Keys are matched exactly and case-sensitively by the string switches, so "PA-Contract" or a key
/// with surrounding spaces matches nothing and takes the fallback branch.
/// </summary>
public static class ProjectAccounting
{
    /// <summary>
    /// Passes the field number on unchanged to the chosen entity class. Only the twelve
    /// header-level keys are handled, so "pa-timesheet-line", "pa-misc-log-distribution" or
    /// "pa-change-order" return null here even though GetTables and GetFields accept them.
    /// </summary>
    public static Tuple<string?, string?>? GetFieldName(string entity, int fieldNumber)
    {
        return entity switch
        {
            "pa-contract" => PaContract.GetFieldName(fieldNumber),
            "pa-project" => PaProject.GetFieldName(fieldNumber),
            "pa-cost-category" => PaCostCategory.GetFieldName(fieldNumber),
            "pa-equipment" => PaEquipment.GetFieldName(fieldNumber),
            "pa-misc" => PaMisc.GetFieldName(fieldNumber),
            "pa-billing-cycle" => PaBillingCycle.GetFieldName(fieldNumber),
            "pa-employee-expense" => PaEmployeeExpense.GetFieldName(fieldNumber),
            "pa-equipment-log" => PaEquipmentLog.GetFieldName(fieldNumber),
            "pa-iv-transfer" => PaInventoryTransfer.GetFieldName(fieldNumber),
            "pa-misc-log" => PaMiscLog.GetFieldName(fieldNumber),
            "pa-timesheet" => PaTimesheet.GetFieldName(fieldNumber),
            "pa-billing" => PaBilling.GetFieldName(fieldNumber),
            _ => null
        };
    }

    /// <summary>
    /// Handles 21 keys: each header key plus its line and distribution variants, and also
    /// "pa-change-order". Any other key returns null rather than an empty list.
    /// </summary>
    public static List<TableMetadata>? GetTables(string entity)
    {
        return entity switch
        {
            "pa-contract" => PaContract.GetTables(),
            "pa-project" => PaProject.GetTables(),
            "pa-cost-category" => PaCostCategory.GetTables(),
            "pa-equipment" => PaEquipment.GetTables(),
            "pa-misc" => PaMisc.GetTables(),
            "pa-billing-cycle" => PaBillingCycle.GetTables(),
            "pa-employee-expense" => PaEmployeeExpense.GetTables(),
            "pa-employee-expense-line" => PaEmployeeExpenseLine.GetTables(),
            "pa-employee-expense-distribution" => PaEmployeeExpenseDistribution.GetTables(),
            "pa-equipment-log" => PaEquipmentLog.GetTables(),
            "pa-equipment-log-line" => PaEquipmentLogLine.GetTables(),
            "pa-equipment-log-distribution" => PaEquipmentLogDistribution.GetTables(),
            "pa-iv-transfer" => PaInventoryTransfer.GetTables(),
            "pa-misc-log" => PaMiscLog.GetTables(),
            "pa-misc-log-line" => PaMiscLogLine.GetTables(),
            "pa-misc-log-distribution" => PaMiscLogDistribution.GetTables(),
            "pa-timesheet" => PaTimesheet.GetTables(),
            "pa-timesheet-line" => PaTimesheetLine.GetTables(),
            "pa-timesheet-distribution" => PaTimesheetDistribution.GetTables(),
            "pa-billing" => PaBilling.GetTables(),
            "pa-change-order" => PaChangeOrder.GetTables(),
            _ => null
        };
    }

    /// <summary>
    /// Only the chosen branch is awaited, so the connection is used only when the key matches. The
    /// six master-data keys (contract, project, cost category, equipment, misc, billing cycle) fall
    /// through to null without touching it. The connection is neither opened nor disposed here, so
    /// the caller must supply it in whatever state the entity classes need.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(System.Data.Common.DbConnection db, string entity)
    {
        return entity switch
        {
            "pa-employee-expense" => await PaEmployeeExpense.GetSplitQueryRestrictions(db),
            "pa-employee-expense-line" => await PaEmployeeExpenseLine.GetSplitQueryRestrictions(db),
            "pa-employee-expense-distribution" => await PaEmployeeExpenseDistribution.GetSplitQueryRestrictions(db),
            "pa-equipment-log" => await PaEquipmentLog.GetSplitQueryRestrictions(db),
            "pa-equipment-log-line" => await PaEquipmentLogLine.GetSplitQueryRestrictions(db),
            "pa-equipment-log-distribution" => await PaEquipmentLogDistribution.GetSplitQueryRestrictions(db),
            "pa-iv-transfer" => await PaInventoryTransfer.GetSplitQueryRestrictions(db),
            "pa-misc-log" => await PaMiscLog.GetSplitQueryRestrictions(db),
            "pa-misc-log-line" => await PaMiscLogLine.GetSplitQueryRestrictions(db),
            "pa-misc-log-distribution" => await PaMiscLogDistribution.GetSplitQueryRestrictions(db),
            "pa-timesheet" => await PaTimesheet.GetSplitQueryRestrictions(db),
            "pa-timesheet-line" => await PaTimesheetLine.GetSplitQueryRestrictions(db),
            "pa-timesheet-distribution" => await PaTimesheetDistribution.GetSplitQueryRestrictions(db),
            "pa-billing" => await PaBilling.GetSplitQueryRestrictions(db),
            "pa-change-order" => await PaChangeOrder.GetSplitQueryRestrictions(db),
            _ => null
        };
    }

    /// <summary>
    /// Never returns null. Seven keys have relationship data, and every other key, known or not,
    /// gets a fresh empty response. For example, "pa-project" gets an empty response here although
    /// GetTables and GetFields accept it, so an empty result cannot tell an unknown entity apart
    /// from one with no relationships.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships(string entity)
    {
        return entity switch
        {
            "pa-contract" => PaContract.GetRelationships(),
            "pa-equipment" => PaEquipment.GetRelationships(),
            "pa-misc" => PaMisc.GetRelationships(),
            "pa-timesheet" => PaTimesheet.GetRelationships(),
            "pa-equipment-log" => PaEquipmentLog.GetRelationships(),
            "pa-misc-log" => PaMiscLog.GetRelationships(),
            "pa-employee-expense" => PaEmployeeExpense.GetRelationships(),
            _ => new RelationshipMetadataResponse()
        };
    }

    /// <summary>
    /// Uses the same 21 keys as GetTables, so a key that yields tables here also yields fields; any
    /// other key returns null.
    /// </summary>
    public static FieldMetadataResponse? GetFields(string entity)
    {
        return entity switch
        {
            "pa-contract" => PaContract.GetFields(),
            "pa-project" => PaProject.GetFields(),
            "pa-cost-category" => PaCostCategory.GetFields(),
            "pa-equipment" => PaEquipment.GetFields(),
            "pa-misc" => PaMisc.GetFields(),
            "pa-billing-cycle" => PaBillingCycle.GetFields(),
            "pa-employee-expense" => PaEmployeeExpense.GetFields(),
            "pa-employee-expense-line" => PaEmployeeExpenseLine.GetFields(),
            "pa-employee-expense-distribution" => PaEmployeeExpenseDistribution.GetFields(),
            "pa-equipment-log" => PaEquipmentLog.GetFields(),
            "pa-equipment-log-line" => PaEquipmentLogLine.GetFields(),
            "pa-equipment-log-distribution" => PaEquipmentLogDistribution.GetFields(),
            "pa-iv-transfer" => PaInventoryTransfer.GetFields(),
            "pa-misc-log" => PaMiscLog.GetFields(),
            "pa-misc-log-line" => PaMiscLogLine.GetFields(),
            "pa-misc-log-distribution" => PaMiscLogDistribution.GetFields(),
            "pa-timesheet" => PaTimesheet.GetFields(),
            "pa-timesheet-line" => PaTimesheetLine.GetFields(),
            "pa-timesheet-distribution" => PaTimesheetDistribution.GetFields(),
            "pa-billing" => PaBilling.GetFields(),
            "pa-change-order" => PaChangeOrder.GetFields(),
            _ => null
        };
    }

    /// <summary>
    /// With no entity, returns the forms of all fourteen entity classes combined; with a key,
    /// returns only that class's forms. An unmatched key gives an empty list instead of null.
    /// </summary>
    public static List<FormMetadata> GetForms(string? entity = null)
    {
        // Only a null argument takes the combined path; an empty string goes to the switch and
        // returns an empty list.
        if (entity == null)
        {
            // The combined list follows the order of the AddRange calls below, and any form
            // returned by two classes would appear twice because nothing removes duplicates.
            var r = new List<FormMetadata>();
            r.AddRange(PaContract.GetForms());
            r.AddRange(PaProject.GetForms());
            r.AddRange(PaEquipment.GetForms());
            r.AddRange(PaMisc.GetForms());
            r.AddRange(PaBillingCycle.GetForms());
            r.AddRange(PaEmployeeExpense.GetForms());
            r.AddRange(PaEmployeeExpenseLine.GetForms());
            r.AddRange(PaTimesheet.GetForms());
            r.AddRange(PaTimesheetLine.GetForms());
            r.AddRange(PaMiscLog.GetForms());
            r.AddRange(PaMiscLogLine.GetForms());
            r.AddRange(PaEquipmentLog.GetForms());
            r.AddRange(PaEquipmentLogLine.GetForms());
            r.AddRange(PaInventoryTransfer.GetForms());
            return r;
        }

        // These fourteen keys are exactly the classes added above, so the null result equals the
        // concatenation of every keyed result; a new entity with forms needs an entry in both
        // places to keep that true.
        return entity switch
        {
            "pa-contract" => PaContract.GetForms(),
            "pa-project" => PaProject.GetForms(),
            "pa-equipment" => PaEquipment.GetForms(),
            "pa-misc" => PaMisc.GetForms(),
            "pa-billing-cycle" => PaBillingCycle.GetForms(),
            "pa-employee-expense" => PaEmployeeExpense.GetForms(),
            "pa-employee-expense-line" => PaEmployeeExpenseLine.GetForms(),
            "pa-timesheet" => PaTimesheet.GetForms(),
            "pa-timesheet-line" => PaTimesheetLine.GetForms(),
            "pa-misc-log" => PaMiscLog.GetForms(),
            "pa-misc-log-line" => PaMiscLogLine.GetForms(),
            "pa-equipment-log" => PaEquipmentLog.GetForms(),
            "pa-equipment-log-line" => PaEquipmentLogLine.GetForms(),
            "pa-iv-transfer" => PaInventoryTransfer.GetForms(),
            _ => []
        };
    }
}
