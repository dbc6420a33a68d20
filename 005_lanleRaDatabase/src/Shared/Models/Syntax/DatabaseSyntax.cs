using System.Collections.Generic;

namespace lanleRa.Database.Shared.Models.Syntax
{
    /// <summary>
    /// Holds one database's query syntax as plain settable properties with no defaults, so any
    /// setting not assigned stays null. FieldSeparator is a char and defaults to '\0' instead.
    /// </summary>
    public class DatabaseSyntax
    {
        public string Name { get; set; }
        public string ConnectionStringFormat { get; set; }
        public string GetTableSql { get; set; }
        public string GetTableOnlySql { get; set; }
        public string GetViewOnlySql { get; set; }
        public string GetFieldSql { get; set; }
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

        public char FieldSeparator { get; set; }
        public string TrueValue { get; set; }
        public string FalseValue { get; set; }

        public string YesNoFormat { get; set; }
        public string SubstringFormat { get; set; }
        public string DistinctFormat { get; set; }

        public OrderBySyntax OrderBy { get; set; }
        public JoinSyntax Join { get; set; }
        public WhereSyntax Where { get; set; }
        public DateSyntax Date { get; set; }
        public TimeSpanSyntax TimeSpan { get; set; }
        public ListSyntax List { get; set; }
        public EscapeSyntax Escape { get; set; }
        public string ValidateScript { get; set; }

        /// <summary>
        /// Null unless assigned; lookups need a null check and exact key matches, since the
        /// dictionary is built with the default case-sensitive comparer.
        /// </summary>
        public Dictionary<string, string> FieldTypes { get; set; }
    }

    public class EscapeSyntax
    {
        public string Quote { get; set; }
        /// <summary>
        /// Left null unless assigned, like the other settings here.
        /// </summary>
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
    /// Twelve properties, one for each ordered pair of the four units seconds, minutes, hours and
    /// days.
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
