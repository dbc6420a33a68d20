/*
 * Builds date-split query restrictions for purchase order lines by merging the DOCDATE ranges of
 * the POP10100 and POP30100 tables into one span tied to "svPopHeader".
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing;

public static partial class PurchaseOrderLine
{
    public static async Task<List<Microservice.Shared.Query.QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
    {
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "POP10100", "DOCDATE");
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "POP30100", "DOCDATE");
        var min = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
        var max = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);
        // Without both combined bounds there is no span to split, so the caller receives null.
        if (min == null || max == null)
            return null;
        return ConnectorLib.Filters.SplitRestrictionHelper.GetMonthRestrictions(min.Value, max.Value, "DOCDATE", "svPopHeader");
    }
}
