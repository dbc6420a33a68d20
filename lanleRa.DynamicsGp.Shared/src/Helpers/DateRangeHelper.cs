/*
 * Returns the latest or earliest of a variable list of nullable dates, skipping nulls. An empty
 * list or one made entirely of nulls gives null.
 */
using System;

namespace lanleRa.DynamicsGp.Shared.Helpers
{
    public static class DateRangeHelper
    {
        public static DateTime? GetMaxDate(params DateTime?[] values)
        {
            DateTime? result = null;
            foreach (var value in values)
            {
                if (value != null)
                {
                    // The null check lets the first non-null value seed the result. For (null, d1,
                    // d2) with d1 later than d2, the maximum is d1.
                    if (result == null || value > result)
                        result = value;
                }
            }
            return result;
        }

        public static DateTime? GetMinDate(params DateTime?[] values)
        {
            DateTime? result = null;
            foreach (var value in values)
            {
                if (value != null)
                {
                    if (result == null || value < result)
                        result = value;
                }
            }
            return result;
        }
    }
}
