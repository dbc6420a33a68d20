/*
 * Request shapes for running scripted calculations over rows of data. Aliases and VariableAliases
 * rescan Script for brace placeholders on every read, so the results reflect the current script
 * text.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.CalculatedField
{
    public class CalculateRequest
    {
        public List<Calculation> Calculations {get; set; }
        public List<CalculationField> Fields { get; set; }
        public List<CalculationVariable> Variables { get; set; }
        /// <summary>
        /// Each dictionary holds one row of untyped values keyed by string.
        /// </summary>
        public List<Dictionary<string, object>> Data { get; set; }
        public CalculateContext? Context { get; set; }
    }

    public class Calculation
    {
        public ScriptLanguage Language { get; set; }
        public string DisplayName { get; set; }
        public string FieldId { get; set; }
        public FieldType Type { get; set; }
        public string Script { get; set; }
        public List<string> Aliases
        {
            // Returns whole matches, braces included, with duplicates removed in first-seen order.
            // For example, "{Price}*{Qty}+{Price}" gives "{Price}" and "{Qty}". The text
            // "{{rate}}" shows up here as "{{rate}". A null Script throws.
            get { return System.Text.RegularExpressions.Regex.Matches(Script, @"{([^}]*)}").Cast<object>().Select(match => match.ToString()).Distinct().ToList(); }
        }
        public List<string> VariableAliases
        {
            // Matches only doubled braces and keeps both pairs. For example, "{{rate}} + {Price}"
            // gives just "{{rate}}".
            get { return System.Text.RegularExpressions.Regex.Matches(Script, @"{{([^}]*)}}").Cast<object>().Select(match => match.ToString()).Distinct().ToList(); }
        }
    }

    public class CalculationField
    {
        public string DisplayName { get; set; }
        public string FieldId { get; set; }
        public FieldType Type { get; set; }
    }

    public class CalculationVariable
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public FieldType Type { get; set; }
    }
}
