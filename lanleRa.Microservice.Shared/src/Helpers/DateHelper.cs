/*
 * Turns symbolic DateValue choices into concrete dates relative to today. Calendar choices (days,
 * weeks, months, quarters, years) are computed arithmetically, while fiscal choices search a
 * caller-supplied list of FiscalYear records and their Periods. GetDateValue is the central
 * dispatcher; its fiscal branches call the public Start/End wrappers, which call a private finder
 * for this, last or next year or period and read its StartDate or EndDate. Each finder first
 * locates the span containing today and then picks the nearest span strictly before or after it.
 * Nothing is cached, so every call rescans the list, and DateTime.MaxValue stands for a value that
 * could not be resolved.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Helpers;

public static class DateHelper
{
    /// <summary>
    /// Returns true for exactly the eighteen fiscal members listed, covering period and year start,
    /// end and whole-span values, and false for null or any calendar value. Callers can use it to
    /// tell whether a fiscal-year list is needed to resolve the value.
    /// </summary>
    public static bool IsDateFiscalValue(DateValue? value)
    {
        return value is DateValue.StartOfLastFiscalPeriod or DateValue.EndOfLastFiscalPeriod or DateValue.StartOfThisFiscalPeriod or DateValue.EndOfThisFiscalPeriod or DateValue.StartOfNextFiscalPeriod or DateValue.EndOfNextFiscalPeriod or DateValue.NextFiscalPeriod or DateValue.ThisFiscalPeriod or DateValue.LastFiscalPeriod or DateValue.StartOfNextFiscalYear or DateValue.EndOfNextFiscalYear or DateValue.NextFiscalYear or DateValue.StartOfThisFiscalYear or DateValue.EndOfThisFiscalYear or DateValue.ThisFiscalYear or DateValue.StartOfLastFiscalYear or DateValue.EndOfLastFiscalYear or DateValue.LastFiscalYear;
    }

    /// <summary>
    /// Matches only the three whole-year values, which resolve to a FiscalYear record through
    /// GetDateValueFiscalYear rather than to a single date; null gives false.
    /// </summary>
    public static bool IsFiscalYearDateValue(DateValue? value)
    {
        return value is DateValue.NextFiscalYear or DateValue.ThisFiscalYear or DateValue.LastFiscalYear;
    }

    public static bool IsFiscalPeriodDateValue(DateValue? value)
    {
        return value is DateValue.NextFiscalPeriod or DateValue.ThisFiscalPeriod or DateValue.LastFiscalPeriod;
    }

    /// <summary>
    /// Any other value, including the Start/End fiscal-year variants and null, yields null. The
    /// finders are called without a date, so they default to the current date.
    /// </summary>
    public static FiscalYear? GetDateValueFiscalYear(DateValue? dateValue, List<FiscalYear> fiscalYears)
    {
        return dateValue switch
        {
            DateValue.NextFiscalYear => GetNextFiscalYear(fiscalYears),
            DateValue.ThisFiscalYear => GetThisFiscalYear(fiscalYears),
            DateValue.LastFiscalYear => GetLastFiscalYear(fiscalYears),
            _ => null
        };
    }

    /// <summary>
    /// Counterpart of GetDateValueFiscalYear for periods; values other than the three whole-period
    /// ones, and null, yield null.
    /// </summary>
    public static FiscalPeriod? GetDateValueFiscalPeriod(DateValue? dateValue, List<FiscalYear> fiscalYears)
    {
        return dateValue switch
        {
            DateValue.ThisFiscalPeriod => GetThisFiscalPeriod(fiscalYears),
            DateValue.LastFiscalPeriod => GetLastFiscalPeriod(fiscalYears),
            DateValue.NextFiscalPeriod => GetNextFiscalPeriod(fiscalYears),
            _ => null
        };
    }

    /// <summary>
    /// A null dateValue, any value without an arm (such as ThisFiscalYear), a null fiscalYears
    /// list, or a fiscal lookup that finds nothing all return DateTime.MaxValue rather than
    /// throwing.
    /// </summary>
    public static DateTime GetDateValue(DateValue? dateValue, List<FiscalYear>? fiscalYears)
    {
        var today = DateTime.Today.Date;

        if (dateValue != null)
        {
	        // Weeks run Sunday to Saturday because DayOfWeek counts Sunday as 0. On a Wednesday
	        // (3), StartOfWeek is today-3, EndOfWeek today+3, StartOfLastWeek today-10,
	        // EndOfLastWeek today-4, StartOfNextWeek today+4 and EndOfNextWeek today+13-3, which
	        // is today+10. Month ends are found by stepping from the first of a month and
	        // subtracting a day, so 28- to 31-day months need no table. Shifting by three months
	        // before taking a quarter crosses year boundaries: in January, StartOfLastQuarter
	        // lands on October 1 of the previous year.
	        return dateValue switch
	        {
		        DateValue.Today => today,
		        DateValue.Yesterday => today.AddDays(-1),
		        DateValue.Tomorrow => today.AddDays(1),
		        DateValue.StartOfWeek => today.AddDays(-(int)today.DayOfWeek),
		        DateValue.EndOfWeek => today.AddDays(-(int)today.DayOfWeek + 6),
		        DateValue.StartOfMonth => new DateTime(today.Year, today.Month, 1),
		        DateValue.EndOfMonth => new DateTime(today.Year, today.Month, 1).AddMonths(1).AddDays(-1),
		        DateValue.StartOfYear => new DateTime(today.Year, 1, 1),
		        DateValue.EndOfYear => new DateTime(today.Year, 12, 31),
		        DateValue.StartOfQuarter => StartOfQuarter(today),
		        DateValue.EndOfQuarter => EndOfQuarter(today),
		        DateValue.StartOfLastWeek => today.AddDays(-(int)today.DayOfWeek - 7),
		        DateValue.EndOfLastWeek => today.AddDays(-(int)today.DayOfWeek - 1),
		        DateValue.StartOfLastMonth => new DateTime(today.Year, today.Month, 1).AddMonths(-1),
		        DateValue.EndOfLastMonth => new DateTime(today.Year, today.Month, 1).AddDays(-1),
		        DateValue.StartOfLastQuarter => StartOfQuarter(today.AddMonths(-3)),
		        DateValue.EndOfLastQuarter => EndOfQuarter(today.AddMonths(-3)),
		        DateValue.StartOfLastYear => new DateTime(today.Year - 1, 1, 1),
		        DateValue.EndOfLastYear => new DateTime(today.Year - 1, 12, 31),
		        DateValue.StartOfNextWeek => today.AddDays(-(int)today.DayOfWeek + 7),
		        DateValue.EndOfNextWeek => today.AddDays(13 - (int)today.DayOfWeek),
		        DateValue.StartOfNextMonth => new DateTime(today.Year, today.Month, 1).AddMonths(1),
		        DateValue.EndOfNextMonth => new DateTime(today.Year, today.Month, 1).AddMonths(2).AddDays(-1),
		        DateValue.StartOfNextQuarter => StartOfQuarter(today.AddMonths(3)),
		        DateValue.EndOfNextQuarter => EndOfQuarter(today.AddMonths(3)),
		        DateValue.StartOfNextYear => new DateTime(today.Year + 1, 1, 1),
		        DateValue.EndOfNextYear => new DateTime(today.Year + 1, 12, 31),
		        DateValue.StartOfLastFiscalPeriod => fiscalYears == null ? DateTime.MaxValue : GetStartOfLastFiscalPeriod(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.EndOfLastFiscalPeriod => fiscalYears == null ? DateTime.MaxValue : GetEndOfLastFiscalPeriod(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.StartOfThisFiscalPeriod => fiscalYears == null ? DateTime.MaxValue : GetStartOfThisFiscalPeriod(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.EndOfThisFiscalPeriod => fiscalYears == null ? DateTime.MaxValue : GetEndOfThisFiscalPeriod(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.StartOfNextFiscalPeriod => fiscalYears == null ? DateTime.MaxValue : GetStartOfNextFiscalPeriod(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.EndOfNextFiscalPeriod => fiscalYears == null ? DateTime.MaxValue : GetEndOfNextFiscalPeriod(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.StartOfLastFiscalYear => fiscalYears == null ? DateTime.MaxValue : GetStartOfLastFiscalYear(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.EndOfLastFiscalYear => fiscalYears == null ? DateTime.MaxValue : GetEndOfLastFiscalYear(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.StartOfThisFiscalYear => fiscalYears == null ? DateTime.MaxValue : GetStartOfThisFiscalYear(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.EndOfThisFiscalYear => fiscalYears == null ? DateTime.MaxValue : GetEndOfThisFiscalYear(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.StartOfNextFiscalYear => fiscalYears == null ? DateTime.MaxValue : GetStartOfNextFiscalYear(fiscalYears, today) ?? DateTime.MaxValue,
		        DateValue.EndOfNextFiscalYear => fiscalYears == null ? DateTime.MaxValue : GetEndOfNextFiscalYear(fiscalYears, today) ?? DateTime.MaxValue,
		        _ => DateTime.MaxValue
	        };
        }

        return DateTime.MaxValue;
    }

    /// <summary>
    /// Each wrapper resolves the default date, asks the matching finder for a period or year, and
    /// reads one bound; null means no match. Unlike GetDateValue, the passed date is not truncated,
    /// so any time of day takes part in the comparisons.
    /// </summary>
    public static DateTime? GetStartOfNextFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
		return GetNextFiscalPeriod(fiscalYears, today)?.StartDate;
    }
    
    public static DateTime? GetEndOfNextFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
    	return GetNextFiscalPeriod(fiscalYears, today)?.EndDate;
    }
    
    public static DateTime? GetStartOfThisFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetThisFiscalPeriod(fiscalYears, today)?.StartDate;
    }
    
    public static DateTime? GetEndOfThisFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetThisFiscalPeriod(fiscalYears, today)?.EndDate;
    }
    
    public static DateTime? GetStartOfLastFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetLastFiscalPeriod(fiscalYears, today)?.StartDate;
    }
	
    public static DateTime? GetEndOfLastFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
    	return GetLastFiscalPeriod(fiscalYears, today)?.EndDate;
    }
	
    /// <summary>
    /// The fiscal-year wrappers mirror the period wrappers above, delegating to GetNextFiscalYear,
    /// GetThisFiscalYear or GetLastFiscalYear.
    /// </summary>
    public static DateTime? GetStartOfNextFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetNextFiscalYear(fiscalYears, today)?.StartDate;
    }
	
    public static DateTime? GetEndOfNextFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetNextFiscalYear(fiscalYears, today)?.EndDate;
    }
	
    public static DateTime? GetStartOfThisFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetThisFiscalYear(fiscalYears, today)?.StartDate;
    }
    
    public static DateTime? GetEndOfThisFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetThisFiscalYear(fiscalYears, today)?.EndDate;
    }
    
    public static DateTime? GetStartOfLastFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetLastFiscalYear(fiscalYears, today)?.StartDate;
    }

    public static DateTime? GetEndOfLastFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
    	return GetLastFiscalYear(fiscalYears, today)?.EndDate;
    }

    #region Private Methods

    /// <summary>
    /// Years missing either bound are skipped. If ranges overlap, the first containing year in list
    /// order wins, and both bounds are inclusive.
    /// </summary>
    private static FiscalYear? GetThisFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
    	var today = todayDate ?? DateTime.Today;
	    return fiscalYears
		    .Where(year => year is { StartDate: not null, EndDate: not null })
		    .FirstOrDefault(fiscalYear => fiscalYear.StartDate <= today && today <= fiscalYear.EndDate);
    }

    /// <summary>
    /// The reference point is the start of the current fiscal year, or today itself when no year
    /// contains today, so a gap between years still finds the most recent earlier year. Years with
    /// a null EndDate fail the lifted comparison and are excluded.
    /// </summary>
    private static FiscalYear? GetLastFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
	    var thisFiscalYear = GetThisFiscalYear(fiscalYears, today);
	    
    	var query = fiscalYears.Where(year => year.EndDate < (thisFiscalYear?.StartDate ?? today));
    	if (!query.Any())
    	{
    		return null;
    	}
	    
	    // Of the years ending strictly before the reference point, the one with the latest EndDate
	    // is taken.
	    return query.MaxBy(year => year.EndDate);
    }

    private static FiscalYear? GetNextFiscalYear(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
	    var thisFiscalYear = GetThisFiscalYear(fiscalYears, today);
	    
    	// Mirror of GetLastFiscalYear: the earliest year starting strictly after the current
    	// year's end, or after today when today falls in no year. For example, if year A contains
    	// today and year B begins the day after A ends, B is returned.
    	var query = fiscalYears.Where(year => year.StartDate > (thisFiscalYear?.EndDate ?? today));
    	if (!query.Any())
    	{
    		return null;
    	}
	    
	    return query.MinBy(year => year.StartDate);
    }

    /// <summary>
    /// Periods of all years are flattened in list order, and the first one whose inclusive range
    /// contains today is chosen. The owning year's own bounds are not checked here.
    /// </summary>
    private static FiscalPeriod? GetThisFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
	    return fiscalYears
		    .SelectMany(year => year.Periods)
		    .FirstOrDefault(period => period.StartDate <= today && today <= period.EndDate);
    }

    /// <summary>
    /// Candidates come from every year, so in the first period of a fiscal year the result is the
    /// last period of the preceding year, provided that year is in the list.
    /// </summary>
    private static FiscalPeriod? GetLastFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
    	var query = fiscalYears.SelectMany(year => year.Periods);
    	// Repeats the GetThisFiscalPeriod search on the flattened sequence to get the reference
    	// start, falling back to today when no period contains it.
    	var thisFiscalPeriod = query.FirstOrDefault(period => period.StartDate <= today && today <= period.EndDate);
    	var lastFiscalPeriod = query.Where(period => period.EndDate < (thisFiscalPeriod?.StartDate ?? today));
    	if (!lastFiscalPeriod.Any())
    	{
    		return null;
    	}
		
    	return lastFiscalPeriod.MaxBy(period => period.EndDate);
    }

    /// <summary>
    /// Picks the period with the earliest StartDate after the current period's end, or after today
    /// when no period contains today. This can also cross into the following fiscal year.
    /// </summary>
    private static FiscalPeriod? GetNextFiscalPeriod(List<FiscalYear> fiscalYears, DateTime? todayDate = null)
    {
	    var today = todayDate ?? DateTime.Today;
	    var query = fiscalYears.SelectMany(year => year.Periods);
    	var thisFiscalPeriod = query.FirstOrDefault(period => period.StartDate <= today && today <= period.EndDate);
    	var nextFiscalPeriod = query.Where(period => period.StartDate > (thisFiscalPeriod?.EndDate ?? today));
	    if (!nextFiscalPeriod.Any())
	    {
		    return null;
	    }
	    
	    return nextFiscalPeriod.MinBy(period => period.StartDate);
    }

    /// <summary>
    /// The fallback arm is never reached for a real DateTime, because GetQuarter maps every month 1
    /// to 12 to a quarter 1 to 4.
    /// </summary>
    private static DateTime StartOfQuarter(DateTime date)
    {
        return GetQuarter(date) switch
        {
            1 => new DateTime(date.Year, 1, 1),
            2 => new DateTime(date.Year, 4, 1),
            3 => new DateTime(date.Year, 7, 1),
            4 => new DateTime(date.Year, 10, 1),
            _ => DateTime.MaxValue
        };
    }

    /// <summary>
    /// DaysInMonth supplies the last day of the quarter's final month, which gives 31, 30, 30 and
    /// 31 for March, June, September and December.
    /// </summary>
    private static DateTime EndOfQuarter(DateTime date)
    {
        return GetQuarter(date) switch
        {
            1 => new DateTime(date.Year, 3, DateTime.DaysInMonth(date.Year, 3)),
            2 => new DateTime(date.Year, 6, DateTime.DaysInMonth(date.Year, 6)),
            3 => new DateTime(date.Year, 9, DateTime.DaysInMonth(date.Year, 9)),
            4 => new DateTime(date.Year, 12, DateTime.DaysInMonth(date.Year, 12)),
            _ => DateTime.MaxValue
        };
    }

    /// <summary>
    /// Months 1 to 3 give quarter 1, 4 to 6 give 2, 7 to 9 give 3, and 10 to 12 give 4. The 0 arm
    /// exists only to make the switch exhaustive.
    /// </summary>
    private static int GetQuarter(DateTime dateTime)
    {
        return dateTime.Month switch
        {
            1 => 1,
            2 => 1,
            3 => 1,
            4 => 2,
            5 => 2,
            6 => 2,
            7 => 3,
            8 => 3,
            9 => 3,
            10 => 4,
            11 => 4,
            12 => 4,
            _ => 0
        };
    }
    #endregion
}
