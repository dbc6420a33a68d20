/*
 * Holds one database engine's SQL text pieces as plain settable properties, with the
 * clause-specific pieces grouped into nested objects for ordering, joins, filters, dates, time
 * spans, lists and escaping. No member has an initializer or logic, so each string, dictionary and
 * nested object reads null until assigned and FieldSeparator reads '\0'. Callers fill an instance
 * and read the pieces back; nothing here checks that the pieces agree with one another.
 */
using System.Collections.Generic;

namespace lanleRa.Database.Shared.Models.Syntax
{
    /// <summary>
    /// The top-level strings cover connection, metadata queries and select building; the typed
    /// members further down hold the clause groups.
    /// </summary>
    public class DatabaseSyntax
    {
        public string Name { get; set; }
        public string ConnectionStringFormat { get; set; }
        /// <summary>
        /// These four lookups each have a WithSchema twin below; both are stored, and nothing here
        /// decides which one a caller uses.
        /// </summary>
        public string GetTableSql { get; set; }
        public string GetTableOnlySql { get; set; }
        public string GetViewOnlySql { get; set; }
        public string GetFieldSql { get; set; }
        public string GetTableWithSchemaSql { get; set; }
        public string GetTableOnlyWithSchemaSql { get; set; }
        public string GetViewOnlyWithSchemaSql { get; set; }
        public string GetFieldWithSchemaSql { get; set; }
        /// <summary>
        /// Kept beside ConnectionStringFormat as a second, independent connection template; either
        /// may be left null.
        /// </summary>
        public string TokenConnectionStringFormat { get; set; }
        public string SchemaFormat { get; set; }
        /// <summary>
        /// Held as text, not a number, so no range or parse check applies when it is set.
        /// </summary>
        public string DefaultPort { get; set; }
        public string PortFormat { get; set; }
        public string SelectQueryFormat { get; set; }

        public string FieldFormat { get; set; }
        public string FieldFormatTable { get; set; }
        public string FieldFormatServer { get; set; }
        public string AllFields { get; set; }
        public string Alias { get; set; }
        public string ScriptFormat { get; set; }
        public string ScriptAlias { get; set; }

        public string TableFormat { get; set; }
        public string ServerFormat { get; set; }
        public string TopN { get; set; }

        /// <summary>
        /// The only char member: when unset it reads '\0' rather than null, so an unset separator
        /// cannot be told apart from a stored null character.
        /// </summary>
        public char FieldSeparator { get; set; }
        public string TrueValue { get; set; }
        public string FalseValue { get; set; }

        public string YesNoFormat { get; set; }
        public string SubstringFormat { get; set; }
        public string DistinctFormat { get; set; }

        /// <summary>
        /// Each group object starts null, so reading a member such as Where.IsEqual throws
        /// NullReferenceException until its group is assigned.
        /// </summary>
        public OrderBySyntax OrderBy { get; set; }
        public JoinSyntax Join { get; set; }
        public WhereSyntax Where { get; set; }
        public DateSyntax Date { get; set; }
        public TimeSpanSyntax TimeSpan { get; set; }
        public ListSyntax List { get; set; }
        public EscapeSyntax Escape { get; set; }
        public string ValidateScript { get; set; }

        /// <summary>
        /// Null until set; once created with the default comparer its keys are case-sensitive, and
        /// Add with a repeated key throws while the indexer overwrites.
        /// </summary>
        public Dictionary<string, string> FieldTypes { get; set; }
    }

    /// <summary>
    /// Format takes the items joined by FieldSeparator; ItemFormat takes a field and its direction.
    /// </summary>
    public class OrderBySyntax
    {
        public string Format { get; set; }
        public string ItemFormat { get; set; }
        /// <summary>
        /// One of these two fills the direction slot of ItemFormat for each ordered field.
        /// </summary>
        public string Ascending { get; set; }
        public string Descending { get; set; }
    }

    /// <summary>
    /// Format takes the join word, the table and the conditions joined by And.
    /// </summary>
    public class JoinSyntax
    {
        public string Format { get; set; }
        public string Equality { get; set; }
        public string And { get; set; }
        /// <summary>
        /// Candidates for the join word slot of Format.
        /// </summary>
        public string Inner { get; set; }
        public string Left { get; set; }
        public string Right { get; set; }
        public string Outer { get; set; }
    }

    /// <summary>
    /// Format takes the conditions; each comparison takes the field and its value or values.
    /// </summary>
    public class WhereSyntax
    {
        public string Format { get; set; }
        public string And { get; set; }
        public string Or { get; set; }
        /// <summary>
        /// A string, unlike the char FieldSeparator, so it can hold several characters between list
        /// values.
        /// </summary>
        public string ValueSeparator { get; set; }
        /// <summary>
        /// Only the four ordering comparisons lack a negated twin; every other test, from IsEqual
        /// through IsNull, is paired with its opposite.
        /// </summary>
        public string IsEqual { get; set; }
        public string DoesNotEqual { get; set; }
        public string GreaterThan { get; set; }
        public string GreaterThanEquals { get; set; }
        public string LessThan { get; set; }
        public string LessThanEquals { get; set; }
        public string Contains { get; set; }
        public string NotContains { get; set; }
        public string StartsWith { get; set; }
        public string NotStartsWith { get; set; }
        public string EndsWith { get; set; }
        public string NotEndsWith { get; set; }
        public string Between { get; set; }
        public string NotBetween { get; set; }
        public string OneOf { get; set; }
        public string NotOneOf { get; set; }
        public string ContainsOneOf { get; set; }
        public string NotContainsOneOf { get; set; }
        public string StartsWithOneOf { get; set; }
        public string NotStartsWithOneOf { get; set; }
        public string EndsWithOneOf { get; set; }
        public string NotEndsWithOneOf { get; set; }
        public string IsNull { get; set; }
        public string IsNotNull { get; set; }
    }

    /// <summary>
    /// Year and Month take a field; AddDays and RemoveDays take a date and a number of days; the rest are literals.
    /// </summary>
    public class DateSyntax
    {
        public string Year { get; set; }
        public string Month { get; set; }
        public string CurrentDate { get; set; }
        public string AddDays { get; set; }
        public string RemoveDays { get; set; }
        public string StartOfWeek { get; set; }
        public string EndOfWeek { get; set; }
        public string StartOfMonth { get; set; }
        public string EndOfMonth { get; set; }
        public string StartOfQuarter { get; set; }
        public string EndOfQuarter { get; set; }
        public string StartOfYear { get; set; }
        public string EndOfYear { get; set; }
        /// <summary>
        /// Last and Next repeat the current-period set: week, month, quarter and year each with a
        /// start and an end, 8 per family and 24 in all.
        /// </summary>
        public string StartOfLastWeek { get; set; }
        public string EndOfLastWeek { get; set; }
        public string StartOfLastMonth { get; set; }
        public string EndOfLastMonth { get; set; }
        public string StartOfLastQuarter { get; set; }
        public string EndOfLastQuarter { get; set; }
        public string StartOfLastYear { get; set; }
        public string EndOfLastYear { get; set; }
        public string StartOfNextWeek { get; set; }
        public string EndOfNextWeek { get; set; }
        public string StartOfNextMonth { get; set; }
        public string EndOfNextMonth { get; set; }
        public string StartOfNextQuarter { get; set; }
        public string EndOfNextQuarter { get; set; }
        public string StartOfNextYear { get; set; }
        public string EndOfNextYear { get; set; }
    }

    /// <summary>
    /// Groups quoting and wildcard escaping; the Wildcards map, like FieldTypes, is null until
    /// assigned and keyed case-sensitively under the default comparer.
    /// </summary>
    public class EscapeSyntax
    {
        public string Quote { get; set; }
        public Dictionary<string, string> Wildcards { get; set; }
        public string EndBracket { get; set; }
        public string EscapeClause { get; set; }
    }

    public class ListSyntax
    {
        public string Item { get; set; }
        public string Case { get; set; }
    }

    /// <summary>
    /// Twelve templates, one for each ordered pair of distinct units among seconds, minutes, hours
    /// and days: 4 source units times 3 targets.
    /// </summary>
    public class TimeSpanSyntax
    {
        public string FromSecondsToMinutes { get; set; }
        public string FromSecondsToHours { get; set; }
        public string FromSecondsToDays { get; set; }
        public string FromMinutesToSeconds { get; set; }
        public string FromMinutesToHours { get; set; }
        public string FromMinutesToDays { get; set; }
        public string FromHoursToSeconds { get; set; }
        public string FromHoursToMinutes { get; set; }
        public string FromHoursToDays { get; set; }
        public string FromDaysToSeconds { get; set; }
        public string FromDaysToMinutes { get; set; }
        public string FromDaysToHours { get; set; }
    }

}
