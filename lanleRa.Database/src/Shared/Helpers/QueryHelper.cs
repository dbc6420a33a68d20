/*
 * Builds SQL SELECT text from a query request by filling a per-database DatabaseSyntax template
 * with five fragments: top-N clause, field list, source, WHERE clause and ORDER BY clause, passed
 * to string.Format as arguments 0 to 4 in that order. GetQuerySql drives the path by optionally
 * rebinding fields to a script alias, collecting each fragment from the Get/Format helpers,
 * formatting, and then running FillDatabase. Escaped names and values have their braces doubled,
 * and an unnamed server part receives a literal "{0}", so FillDatabase can collapse the doubled
 * braces and replace only the real placeholder with the database name. The helpers keep no state,
 * but GetQuerySql and GetWhereClause change the passed request's models in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Bugsnag;
using lanleRa.Database.Shared.Models.Syntax;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Database.Shared.Helpers;

public static class QueryHelper
{
    /// <summary>
    /// Entry point for a full SELECT; the returned SQL already has the database name substituted,
    /// so callers must not run FillDatabase on it again.
    /// </summary>
    public static string GetQuerySql(QueryRequest query, string database, DatabaseSyntax syntax, IClient bugsnag, string schema = null)
    {
        // A null client skips this; otherwise error reports raised later carry the whole request
        // as metadata.
        bugsnag?.BeforeNotify(report => { report.Event.Metadata.Add("queryRequest", query); });
        // When the query is built over free script text, every field, restriction and sort is
        // pointed at the script's alias, because the script replaces the table list and its
        // columns are only reachable through that alias.
        if (!string.IsNullOrWhiteSpace(query.Query.QueryText))
        {
            foreach (var field in query.Query.Fields)
            {
                // This writes into the caller's field models, so the request stays rebound after
                // this call returns.
                field.TableName = syntax.ScriptAlias;
            }

            foreach (var restriction in query.Query.Restrictions)
            {
                restriction.Field.TableName = syntax.ScriptAlias;
                // A restriction with no Values list is treated as a one-item list holding its
                // single Value, so both shapes are rebound by one loop.
                foreach (var restrictionValue in restriction.Values ?? [restriction.Value])
                {
                    // Constants, date values and a missing Value have no field to rebind and are
                    // skipped.
                    if (restrictionValue?.Field == null)
                    {
                        continue;
                    }

                    restrictionValue.Field.TableName = syntax.ScriptAlias;
                }
            }

            foreach (var sort in query.Query.Sorting)
            {
                sort.Field.TableName = syntax.ScriptAlias;
            }
        }

        // Array order is the argument order for SelectQueryFormat: {0} top-N, {1} fields, {2}
        // source, {3} where, {4} order by.
        var expressions = new []
        {
            GetTopN(query.Query, syntax),
            GetFieldList(query.Query, syntax),
            !string.IsNullOrWhiteSpace(query.Query.QueryText) ? GetScript(query.Query.QueryText, syntax) : GetTables(query, syntax, schema, database),
            GetWhereClause(query.Query, syntax),
            GetOrderByClause(query.Query, syntax),
        };

        // The fragments are format arguments, not part of the template, so their doubled braces
        // survive string.Format and are collapsed here together with the "{0}" database
        // placeholder.
        return FillDatabase(
            string.Format(
                syntax.SelectQueryFormat,
                expressions
            ),
            database
        );
    }

    /// <summary>
    /// Builds a query that selects a single row from an entity table, using the
    /// given script as the field list.
    /// </summary>
    public static string GetCalculationQuerySql(string entity, string script, string database, DatabaseSyntax syntax, string schema = null)
    {
        // A calculation always reads at most one row.
        var topN = string.Format(syntax.TopN, 1);
        // The script argument is inserted raw as the field list, and the where and order-by slots
        // are filled with empty strings.
        var qualifiedTable = QualifyWithSchema(string.Format(syntax.TableFormat, EscapeName(entity, syntax)), schema, syntax);

        return FillDatabase(
            string.Format(
                syntax.SelectQueryFormat,
                topN,
                script,
                qualifiedTable,
                "",
                ""
            ),
            database
        );
    }

    /// <summary>
    /// Makes a single left-to-right pass so each brace is examined once; a replacement
    /// String.Replace would also hit "{0}" produced by unescaping. Example: "a{{0}}b{0}" with
    /// database "Db" becomes "a{0}bDb".
    /// </summary>
    public static string FillDatabase(string sql, string database)
    {
        // Capacity is a starting guess; the result grows or shrinks with the database name's
        // length.
        var sb = new StringBuilder(sql.Length);

        for (var i = 0; i < sql.Length; i++)
        {
            var c = sql[i];

            // Unescape literal braces first so that a text value containing "{{0}}" is correctly
            // preserved as "{0}" in the output and never mistaken for a database placeholder.
            if ((c == '{' || c == '}') && i + 1 < sql.Length && sql[i + 1] == c)
            {
                sb.Append(c);
                i++; // skip the paired brace
                continue;
            }

            // After unescaping, a "{0}" sequence can only be the genuine placeholder,
            // because any originally-escaped pair has already been consumed above.
            if (c == '{' && string.CompareOrdinal(sql, i, "{0}", 0, 3) == 0)
            {
                // A null database appends nothing, so the placeholder is simply removed.
                sb.Append(database);
                i += 2; // skip "0}" — the opening "{" was already consumed
            }
            else
            {
                sb.Append(c);
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Doubling braces lets the value pass through FillDatabase unchanged: "{x}" becomes "{{x}}"
    /// and comes back as "{x}".
    /// </summary>
    private static string EscapeBraces(string value)
    {
        return string.IsNullOrEmpty(value) ? value : value.Replace("{", "{{").Replace("}", "}}");
    }

    /// <summary>
    /// Applies the syntax-specific id-escaping and then doubles every brace so the
    /// result is safe to embed in a <c>string.Format</c> template.
    /// Closing brackets are only replaced when <see cref="DatabaseEscapeSyntax.EndBracket"/> is set.
    /// </summary>
    private static string EscapeName(string name, DatabaseSyntax syntax)
    {
        if (string.IsNullOrEmpty(name))
        {
            return name;
        }

        // Bracket doubling is only done for syntaxes that define an EndBracket replacement; with a
        // blank setting, the name keeps its "]" characters as they are.
        var escaped = string.IsNullOrWhiteSpace(syntax.Escape.EndBracket)
            ? name
            : name.Replace("]", syntax.Escape.EndBracket);

        return EscapeBraces(escaped);
    }

    private static string GetTopN(QueryModel query, DatabaseSyntax syntax)
    {
        return GetTopN(query.MaxRecords, syntax);
    }

    /// <summary>
    /// Null, zero and negative limits produce no clause; 10 yields TopN formatted with 10.
    /// </summary>
    public static string GetTopN(int? maxRecords, DatabaseSyntax syntax)
    {
        return maxRecords is > 0 ? string.Format(syntax.TopN, maxRecords) : "";
    }

    private static string GetFieldList(QueryModel query, DatabaseSyntax syntax)
    {
        var fieldList = query.Fields
            .Select(field => FormatField(field, syntax))
            .ToList();

        // Fields that format to blank (null model, or no name and no script) are dropped before
        // joining.
        fieldList = fieldList.Where(field => !string.IsNullOrWhiteSpace(field)).ToList();
        // If no field survives, the syntax's all-fields form is used so the SELECT still has a
        // column list.
        return fieldList.Count > 0
            ? string.Join(syntax.FieldSeparator, fieldList)
            : syntax.AllFields;
    }

    /// <summary>
    /// Wraps raw script text as a derived table named ScriptAlias; the text is not brace-escaped,
    /// so doubled braces in it collapse and a "{0}" in it becomes the database name.
    /// </summary>
    public static string GetScript(string script, DatabaseSyntax syntax)
    {
        return string.Format(syntax.ScriptFormat, script, syntax.ScriptAlias);
    }

    private static string GetTables(QueryRequest query, DatabaseSyntax syntax, string schema, string database)
    {
        // Table SQL fragments are concatenated directly with no separator, so any spacing between
        // them comes from the syntax templates.
        if (query.Query.Tables?.Count > 0)
        {
            return query.Query.Tables.Aggregate("", (string current, QueryTableModel table)
                => current + GetTableSql(table, syntax, schema, database));
        }

        // Without a table list, the request's Entity name is the single source table.
        return QualifyWithSchema(
            string.Format(syntax.TableFormat, EscapeName(query.Entity, syntax)),
            schema,
            syntax);
    }

    /// <summary>
    /// A table without a Join is emitted on its own; with one, the table is emitted inside the join
    /// template and linked to table.Join.Table.
    /// </summary>
    private static string GetTableSql(QueryTableModel table, DatabaseSyntax syntax, string schema = null, string database = null)
    {
        if (table.Join == null)
        {
            return FormatTable(table, syntax, schema, database);
        }

        var joins = new List<string>();

        // Each field pair becomes one equality; the pairs are joined with syntax.Join.And into the
        // ON condition.
        foreach (var field in table.Join.Fields)
        {
            // Both sides are referenced by alias when one is set, otherwise by table name, and
            // each side's DatabaseName is passed as the server part of the field.
            var tableAlias = string.IsNullOrWhiteSpace(table.Alias) ? table.Name : table.Alias;
            var joinAlias = string.IsNullOrWhiteSpace(table.Join.Table.Alias) ? table.Join.Table.Name : table.Join.Table.Alias;
            var join = string.Format(
                syntax.Join.Equality,
                FormatField(field.FromField, tableAlias, table.DatabaseName, syntax),
                FormatField(field.ToField, joinAlias, table.Join.Table.DatabaseName, syntax)
            );
            joins.Add(join);
        }

        // Join.Format receives the join keyword, the formatted joined table and the combined
        // condition as arguments 0, 1 and 2.
        return string.Format(
            syntax.Join.Format,
            GetJoinType(table.Join.Method, syntax),
            FormatTable(table, syntax, schema, database),
            string.Join(syntax.Join.And, joins)
        );
    }

    private static string GetJoinType(JoinMethod? type, DatabaseSyntax syntax)
    {
        // A null or unmapped method gives an empty keyword, leaving the join type to whatever
        // Join.Format supplies.
        return type switch
        {
            JoinMethod.Inner => syntax.Join.Inner,
            JoinMethod.Left  => syntax.Join.Left,
            JoinMethod.Right => syntax.Join.Right,
            JoinMethod.Full => syntax.Join.Outer,
            _ => string.Empty
        };
    }

    /// <summary>
    /// Escapes braces and wraps the alias in square brackets when it contains a space,
    /// so that it is not split into multiple tokens.
    /// </summary>
    private static string EscapeAlias(string alias)
    {
        if (string.IsNullOrWhiteSpace(alias))
        {
            return alias;
        }

        alias = EscapeBraces(alias);

        // Only aliases containing a space are bracketed; "Order Lines" becomes "[Order Lines]"
        // with square brackets whatever the syntax, and "Orders" is returned unchanged.
        if (!alias.Contains(' '))
        {
            return alias;
        }

        return $"[{alias}]";
    }

    /// <summary>
    /// Builds a table reference as [server.][schema.]table [alias], or a parenthesised script with
    /// alias when the table is defined by script.
    /// </summary>
    public static string FormatTable(QueryTableModel table, DatabaseSyntax syntax, string schema = null, string database = null)
    {
        // Script tables get no schema or server prefix and their script text is not brace-escaped.
        if (!string.IsNullOrWhiteSpace(table.Script))
        {
            return $"({table.Script}) {EscapeAlias(table.Alias)}";
        }

        var tableSql = string.Format(syntax.TableFormat, EscapeName(table.Name, syntax));
        var aliasPart = string.IsNullOrWhiteSpace(table.Alias) ? "" : $" {EscapeAlias(table.Alias)}";

        // The schema is only applied to a table that belongs to the queried database.
        var databaseMatches = string.IsNullOrWhiteSpace(table.DatabaseName)
                              || string.Equals(table.DatabaseName, database, StringComparison.OrdinalIgnoreCase);

        // A table from another database gets no schema, since the request's schema belongs to the
        // queried database.
        var schemaSql = databaseMatches
            ? FormatSchema(schema, syntax)
            : "";

        // Syntaxes without a server format use the schema.table form, or just the table when no
        // schema applies.
        if (string.IsNullOrWhiteSpace(syntax.ServerFormat))
        {
            return (schemaSql.Length == 0 ? tableSql : $"{schemaSql}.{tableSql}") + aliasPart;
        }

        // A table without a DatabaseName gets the literal "{0}" as its server part, which
        // FillDatabase later replaces with the queried database.
        var serverSql = string.Format(
            syntax.ServerFormat,
            string.IsNullOrWhiteSpace(table.DatabaseName) ? "{0}" : EscapeName(table.DatabaseName, syntax));

        // The three-part form is produced even when schemaSql is empty, giving two adjacent dots
        // between server and table.
        return $"{serverSql}.{schemaSql}.{tableSql}{aliasPart}";
    }

    private static string FormatSchema(string schema, DatabaseSyntax syntax)
    {
        // Either a blank schema or a syntax with no SchemaFormat leaves tables unqualified.
        if (string.IsNullOrWhiteSpace(schema) || string.IsNullOrWhiteSpace(syntax.SchemaFormat))
        {
            return "";
        }

        return string.Format(syntax.SchemaFormat, EscapeName(schema, syntax));
    }

    private static string QualifyWithSchema(string tableSql, string schema, DatabaseSyntax syntax)
    {
        var schemaSql = FormatSchema(schema, syntax);
        return schemaSql.Length != 0 ? $"{schemaSql}.{tableSql}" : tableSql;
    }

    /// <summary>
    /// useAlias adds the "AS alias" part and useEnums turns YesNo fields into a true/false test.
    /// Select lists use both, WHERE field sides use neither, and WHERE value fields and sort items
    /// use enums only.
    /// </summary>
    public static string FormatField(QueryFieldModel field, DatabaseSyntax syntax, bool useAlias = true, bool useEnums = true)
    {
        if (field == null)
        {
            return string.Empty;
        }

        string fieldSql;
        // Script takes precedence over name and is inserted as given, without brace escaping.
        if (!string.IsNullOrWhiteSpace(field.Script))
        {
            fieldSql = field.Script;
        }
        else
        {
            if (string.IsNullOrWhiteSpace(field.Name))
            {
                return string.Empty;
            }

            // The server argument is null here, so model fields are qualified by table name at
            // most.
            fieldSql = FormatField(field.Name, field.TableName, null, syntax);
        }

        switch (field.Type)
        {
            case FieldType.YesNo:
                if (useEnums)
                {
                    fieldSql = GetYesNoSql(fieldSql, syntax);
                }
                break;
            case FieldType.TimeSpan:
                // TimeSpan conversion only runs when the stored and displayed units differ.
                if (field.BaseUnit != field.DisplayUnit)
                {
                    fieldSql = GetTimeSpanSql(fieldSql, field.BaseUnit, field.DisplayUnit, syntax);
                }
                break;
        }

        // The alias is brace-escaped but not bracketed, unlike table aliases in EscapeAlias.
        if (!string.IsNullOrWhiteSpace(field.Alias) && useAlias)
        {
            return string.Format(syntax.Alias, fieldSql, EscapeBraces(field.Alias));
        }

        return fieldSql;
    }

    private static string FormatField(string field, string table, string server, DatabaseSyntax syntax)
    {
        var fieldName = EscapeName(field, syntax);
        var tableName = EscapeName(table, syntax);

        // Server qualification needs both a server name and a FieldFormatServer template;
        // otherwise the field is table.field, or the bare field when no table is given.
        if (string.IsNullOrWhiteSpace(server) || string.IsNullOrWhiteSpace(syntax.FieldFormatServer))
        {
            return !string.IsNullOrWhiteSpace(table)
                ? string.Format(syntax.FieldFormatTable, tableName, fieldName)
                : string.Format(syntax.FieldFormat, fieldName);
        }

        // In the server form an empty table name is still passed, leaving that template slot
        // blank.
        return string.Format(syntax.FieldFormatServer, EscapeName(server, syntax), tableName, fieldName);
    }

    private static string FormatString(string value)
    {
        // Single quotes are doubled before quoting, so O'Brien becomes 'O''Brien'; null or empty
        // gives the empty literal ''.
        return string.IsNullOrEmpty(value) ? "''" : $"'{EscapeBraces(value.Replace("'", "''"))}'";
    }

    private static string FormatNumber(string value)
    {
        // NumberStyles.Float accepts sign, decimal point and exponent with the invariant culture,
        // so "-1.5e3" stays bare while "1,000" fails and is quoted as a string.
        if (string.IsNullOrWhiteSpace(value)
            || decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
        {
            // Blank input is returned as is, so an empty or whitespace constant is inserted
            // unquoted.
            return EscapeBraces(value);
        }

        return FormatString(value);
    }

    private static string FormatDateTime(DateTime? value, bool includeTime)
    {
        if (!value.HasValue)
        {
            return string.Empty;
        }

        var date = value.Value;
        // Month and day are padded to two digits and the year is written unpadded; the literal has
        // no time zone and no fractional seconds.
        var result = $"{date.Year}-{date.Month.ToString().PadLeft(2, '0')}-{date.Day.ToString().PadLeft(2, '0')}";
        if (includeTime)
        {
            // Time parts are 24-hour and padded to two digits.
            result += $" {date.Hour.ToString().PadLeft(2, '0')}:{date.Minute.ToString().PadLeft(2, '0')}:{date.Second.ToString().PadLeft(2, '0')}";
        }

        return $"'{result}'";
    }

    /// <summary>
    /// YesNoFormat receives the field SQL as argument 0 and the syntax's true value as argument 1.
    /// </summary>
    private static string GetYesNoSql(string fieldSql, DatabaseSyntax syntax)
    {
        return string.Format(syntax.YesNoFormat, fieldSql, syntax.TrueValue);
    }

    private static string GetTimeSpanSql(string fieldSql, TimeSpanUnit? baseUnit, TimeSpanUnit? displayUnit, DatabaseSyntax syntax)
    {
        // Each known base/display pair maps to a conversion template, e.g. base Second with
        // display Hour uses FromSecondsToHours; null units and equal pairs leave the SQL
        // unchanged.
        return baseUnit switch
        {
            TimeSpanUnit.Second => displayUnit switch
            {
                TimeSpanUnit.Minute => string.Format(syntax.TimeSpan.FromSecondsToMinutes, fieldSql),
                TimeSpanUnit.Hour => string.Format(syntax.TimeSpan.FromSecondsToHours, fieldSql),
                TimeSpanUnit.Day => string.Format(syntax.TimeSpan.FromSecondsToDays, fieldSql),
                _ => fieldSql
            },
            TimeSpanUnit.Minute => displayUnit switch
            {
                TimeSpanUnit.Second => string.Format(syntax.TimeSpan.FromMinutesToSeconds, fieldSql),
                TimeSpanUnit.Hour => string.Format(syntax.TimeSpan.FromMinutesToHours, fieldSql),
                TimeSpanUnit.Day => string.Format(syntax.TimeSpan.FromMinutesToDays, fieldSql),
                _ => fieldSql
            },
            TimeSpanUnit.Hour => displayUnit switch
            {
                TimeSpanUnit.Second => string.Format(syntax.TimeSpan.FromHoursToSeconds, fieldSql),
                TimeSpanUnit.Minute => string.Format(syntax.TimeSpan.FromHoursToMinutes, fieldSql),
                TimeSpanUnit.Day => string.Format(syntax.TimeSpan.FromHoursToDays, fieldSql),
                _ => fieldSql
            },
            TimeSpanUnit.Day => displayUnit switch
            {
                TimeSpanUnit.Second => string.Format(syntax.TimeSpan.FromDaysToSeconds, fieldSql),
                TimeSpanUnit.Minute => string.Format(syntax.TimeSpan.FromDaysToMinutes, fieldSql),
                TimeSpanUnit.Hour => string.Format(syntax.TimeSpan.FromDaysToHours, fieldSql),
                _ => fieldSql
            },
            _ => fieldSql
        };
    }

    /// <summary>
    /// The list overload indexes the first restriction, so it is only called when HasRestrictions
    /// is true.
    /// </summary>
    private static string GetWhereClause(QueryModel query, DatabaseSyntax syntax)
    {
        return query.HasRestrictions
            ? GetWhereClause(query.Restrictions, query.CaseInsensitive, syntax)
            : string.Empty;
    }

    /// <summary>
    /// Expects a non-empty list. Each restriction's own conjunctive is written before it, and only
    /// once text has already been written, so a skipped leading item never leaves a dangling AND or
    /// OR.
    /// </summary>
    public static string GetWhereClause(List<QueryRestrictionModel> restrictions, bool caseInsensitive, DatabaseSyntax syntax)
    {
        var whereClause = new StringBuilder();
        // This overwrites the first restriction's conjunctive in the caller's list.
        restrictions[0].Conjunctive = RestrictionConjunctive.None;

        foreach (var restriction in restrictions)
        {
            var item = GetWhereItem(restriction, caseInsensitive, syntax);
            if (string.IsNullOrWhiteSpace(item))
            {
                continue;
            }

            whereClause.Append(whereClause.Length > 0 ? GetWhereConjunctive(restriction.Conjunctive, syntax) : string.Empty);
            whereClause.Append(item);
        }

        if (string.IsNullOrWhiteSpace(whereClause.ToString()))
        {
            return string.Empty;
        }

        // When the escape clause is configured, it is appended if any wildcard replacement string
        // occurs anywhere in the clause text, including field names, not only in escaped values.
        if (!string.IsNullOrWhiteSpace(syntax.Escape.EscapeClause)
            && syntax.Escape.Wildcards.Any(wildcard => whereClause.ToString().Contains(wildcard.Value)))
        {
            return string.Format(syntax.Where.Format, whereClause) + " " + syntax.Escape.EscapeClause;
        }

        return string.Format(syntax.Where.Format, whereClause);
    }

    private static string GetWhereConjunctive(RestrictionConjunctive? conjunctive, DatabaseSyntax syntax)
    {
        return conjunctive switch
        {
            RestrictionConjunctive.And => syntax.Where.And,
            RestrictionConjunctive.Or => syntax.Where.Or,
            _ => string.Empty
        };
    }

    /// <summary>
    /// Returns one comparison, or empty to have GetWhereClause skip it; script fields cannot be
    /// filtered and are skipped.
    /// </summary>
    private static string GetWhereItem(QueryRestrictionModel restriction, bool caseInsensitive, DatabaseSyntax syntax)
    {
        if (restriction.Field == null || !string.IsNullOrWhiteSpace(restriction.Field.Script))
        {
            return string.Empty;
        }

        var fieldSql = FormatField(restriction.Field, syntax, false, false);
        if (string.IsNullOrWhiteSpace(fieldSql))
        {
            return string.Empty;
        }

        // Comparison templates take the field as argument 0 and values after it: Between gets from
        // and to, OneOf forms get one joined list, and Null forms get no value.
        switch (restriction.Type)
        {
            case RestrictionType.Between:
            case RestrictionType.NotBetween:
                // Between forms read the first two entries of Values, so the list must hold at
                // least two.
                var fromValue = GetWhereValue(restriction.Values[0], restriction.Field, restriction.Type, syntax);
                var toValue = GetWhereValue(restriction.Values[1], restriction.Field, restriction.Type, syntax);
                return string.Format(GetWhereComparison(restriction.Type, syntax), fieldSql, fromValue, toValue);
            case RestrictionType.OneOf:
            case RestrictionType.NotOneOf:
            case RestrictionType.ContainsOneOf:
            case RestrictionType.DoesNotContainOneOf:
            case RestrictionType.StartsWithOneOf:
            case RestrictionType.DoesNotStartWithOneOf:
            case RestrictionType.EndsWithOneOf:
            case RestrictionType.DoesNotEndWithOneOf:
                var valueList = GetWhereValueList(restriction.Values, restriction.Field, restriction.Type, syntax);
                return string.Format(GetWhereComparison(restriction.Type, syntax), fieldSql, valueList);
            case RestrictionType.Null:
            case RestrictionType.NotNull:
                return string.Format(GetWhereComparison(restriction.Type, syntax), fieldSql);
            default:
                // Other types use the single Value, which must be non-null here.
                var value = GetWhereValue(restriction.Value, restriction.Field, restriction.Type, syntax);
                // Case-insensitive matching applies only to text constants: numeric, Date,
                // DateTime, field and date-keyword values are compared as they are.
                if (caseInsensitive
                    && !restriction.Field.IsNumeric
                    && restriction.Field.Type != FieldType.Date
                    && restriction.Field.Type != FieldType.DateTime
                    && restriction.Value.Type == RestrictionValueType.Constant)
                {
                    // The formatted literal is uppercased in the current culture and the field is
                    // wrapped in a literal UPPER(...), so 'abc' is compared with UPPER(field) as
                    // 'ABC'.
                    value = value?.ToUpper();
                    return string.Format(GetWhereComparison(restriction.Type, syntax), $"UPPER({fieldSql})", value);
                }

                return string.Format(GetWhereComparison(restriction.Type, syntax), fieldSql, value);
        }
    }

    private static string GetWhereComparison(RestrictionType type, DatabaseSyntax syntax)
    {
        // An unmapped type yields an empty template, so string.Format returns empty and the item
        // is skipped by GetWhereClause.
        return type switch
        {
            RestrictionType.Between => syntax.Where.Between,
            RestrictionType.Contains => syntax.Where.Contains,
            RestrictionType.ContainsOneOf => syntax.Where.ContainsOneOf,
            RestrictionType.DoesNotContain => syntax.Where.NotContains,
            RestrictionType.DoesNotContainOneOf => syntax.Where.NotContainsOneOf,
            RestrictionType.DoesNotEndWith => syntax.Where.NotEndsWith,
            RestrictionType.DoesNotEndWithOneOf => syntax.Where.NotEndsWithOneOf,
            RestrictionType.DoesNotEqual => syntax.Where.DoesNotEqual,
            RestrictionType.DoesNotStartWith => syntax.Where.NotStartsWith,
            RestrictionType.DoesNotStartWithOneOf => syntax.Where.NotStartsWithOneOf,
            RestrictionType.EndsWith => syntax.Where.EndsWith,
            RestrictionType.EndsWithOneOf => syntax.Where.EndsWithOneOf,
            RestrictionType.Equals => syntax.Where.IsEqual,
            RestrictionType.GreaterThan => syntax.Where.GreaterThan,
            RestrictionType.GreaterThanOrEqualTo => syntax.Where.GreaterThanEquals,
            RestrictionType.LessThan => syntax.Where.LessThan,
            RestrictionType.LessThanOrEqualTo => syntax.Where.LessThanEquals,
            RestrictionType.NotBetween => syntax.Where.NotBetween,
            RestrictionType.NotOneOf => syntax.Where.NotOneOf,
            RestrictionType.OneOf => syntax.Where.OneOf,
            RestrictionType.StartsWith => syntax.Where.StartsWith,
            RestrictionType.StartsWithOneOf => syntax.Where.StartsWithOneOf,
            RestrictionType.Null => syntax.Where.IsNull,
            RestrictionType.NotNull => syntax.Where.IsNotNull,
            _ => string.Empty
        };
    }

    /// <summary>
    /// Each entry is formatted exactly as a single value would be and joined with ValueSeparator,
    /// so a field value can sit among constants.
    /// </summary>
    private static string GetWhereValueList(List<QueryRestrictionValueModel> values, QueryFieldModel field, RestrictionType restrictionType, DatabaseSyntax syntax)
    {
        return string.Join(
            syntax.Where.ValueSeparator,
            values.Select(value => GetWhereValue(value, field, restrictionType, syntax)).ToList());
    }

    private static string GetWhereValue(QueryRestrictionValueModel value, QueryFieldModel field, RestrictionType restrictionType, DatabaseSyntax syntax)
    {
        switch (value.Type)
        {
            case RestrictionValueType.Constant:
                // Numeric fields take the number path even for Contains-style types, so their
                // constants are never wildcard-escaped.
                if (field.IsNumeric)
                {
                    return FormatNumber(value.ConstantValue);
                }

                // Contains, StartsWith and EndsWith forms get the escaped text without surrounding
                // quotes, so any quoting and wildcard characters come from the comparison
                // template. The OneOf variants are not in this set and take the typed formatting
                // below.
                if (RestrictionTypeContainsWildcards(restrictionType))
                {
                    return EscapeWildcards(value.ConstantValue, syntax);
                }

                // YesNo constants map to the syntax's true/false values, Date and DateTime use
                // DateConstant rather than the text value, and all other types become quoted
                // strings.
                return field.Type switch
                {
                    FieldType.YesNo => FormatYesNoConstant(value.ConstantValue, syntax),
                    FieldType.Date => FormatDateTime(value.DateConstant, false),
                    FieldType.DateTime => FormatDateTime(value.DateConstant, true),
                    _ => FormatString(value.ConstantValue)
                };
            case RestrictionValueType.Field:
                // Field values keep the YesNo test but drop their alias, since an alias is invalid
                // inside a comparison.
                return FormatField(value.Field, syntax, false, true);
            case RestrictionValueType.DateTimeValue:
                // Named dates become database expressions evaluated at query time rather than
                // fixed literals.
                return GetWhereDateValue(value.DateValue, syntax);
            default:
                return string.Empty;
        }
    }

    private static string EscapeWildcards(string value, DatabaseSyntax syntax)
    {
        var escaped = value;
        // Quotes are replaced first so that wildcard escape strings added afterwards are not
        // themselves altered by the quote step.
        if (!string.IsNullOrWhiteSpace(syntax.Escape.Quote))
        {
            escaped = escaped.Replace("'", syntax.Escape.Quote);
        }

        // Each wildcard key is replaced in the collection's enumeration order; a replacement that
        // contains a later key would be replaced again.
        foreach (var wildcard in syntax.Escape.Wildcards)
        {
            escaped = escaped.Replace(wildcard.Key, wildcard.Value);
        }

        // Braces are doubled last so that characters added by the escapes are covered too.
        return EscapeBraces(escaped);
    }

    private static bool RestrictionTypeContainsWildcards(RestrictionType restrictionType)
    {
        return restrictionType is RestrictionType.Contains
            or RestrictionType.StartsWith
            or RestrictionType.EndsWith
            or RestrictionType.DoesNotContain
            or RestrictionType.DoesNotStartWith
            or RestrictionType.DoesNotEndWith;
    }

    private static string GetWhereDateValue(DateValue? dateType, DatabaseSyntax syntax)
    {
        // Tomorrow and Yesterday shift CurrentDate by one day through the AddDays and RemoveDays
        // templates; all other keywords map straight to a syntax expression, and null or unknown
        // values give empty text.
        return dateType switch
        {
            DateValue.Today => syntax.Date.CurrentDate,
            DateValue.Tomorrow => string.Format(syntax.Date.AddDays, syntax.Date.CurrentDate, 1),
            DateValue.Yesterday => string.Format(syntax.Date.RemoveDays, syntax.Date.CurrentDate, 1),
            DateValue.StartOfMonth => syntax.Date.StartOfMonth,
            DateValue.StartOfWeek => syntax.Date.StartOfWeek,
            DateValue.StartOfYear => syntax.Date.StartOfYear,
            DateValue.EndOfMonth => syntax.Date.EndOfMonth,
            DateValue.EndOfWeek => syntax.Date.EndOfWeek,
            DateValue.EndOfYear => syntax.Date.EndOfYear,
            DateValue.StartOfQuarter => syntax.Date.StartOfQuarter,
            DateValue.EndOfQuarter => syntax.Date.EndOfQuarter,
            DateValue.StartOfLastWeek => syntax.Date.StartOfLastWeek,
            DateValue.EndOfLastWeek => syntax.Date.EndOfLastWeek,
            DateValue.StartOfLastMonth => syntax.Date.StartOfLastMonth,
            DateValue.EndOfLastMonth => syntax.Date.EndOfLastMonth,
            DateValue.StartOfLastQuarter => syntax.Date.StartOfLastQuarter,
            DateValue.EndOfLastQuarter => syntax.Date.EndOfLastQuarter,
            DateValue.StartOfLastYear => syntax.Date.StartOfLastYear,
            DateValue.EndOfLastYear => syntax.Date.EndOfLastYear,
            DateValue.StartOfNextWeek => syntax.Date.StartOfNextWeek,
            DateValue.EndOfNextWeek => syntax.Date.EndOfNextWeek,
            DateValue.StartOfNextMonth => syntax.Date.StartOfNextMonth,
            DateValue.EndOfNextMonth => syntax.Date.EndOfNextMonth,
            DateValue.StartOfNextQuarter => syntax.Date.StartOfNextQuarter,
            DateValue.EndOfNextQuarter => syntax.Date.EndOfNextQuarter,
            DateValue.StartOfNextYear => syntax.Date.StartOfNextYear,
            DateValue.EndOfNextYear => syntax.Date.EndOfNextYear,
            _ => string.Empty
        };
    }

    private static string GetOrderByClause(QueryModel query, DatabaseSyntax syntax)
    {
        if (query.Sorting == null || query.Sorting.Count == 0)
        {
            return string.Empty;
        }

        // Script-based sort fields yield empty items and are filtered out; if all are filtered, no
        // ORDER BY is written.
        var sortItems = query.Sorting
            .Select(item => GetSortItem(item.Field, item.Direction, syntax))
            .Where(item => !string.IsNullOrWhiteSpace(item))
            .ToList();

        return sortItems.Count != 0
            ? string.Format(syntax.OrderBy.Format, string.Join(syntax.FieldSeparator, sortItems))
            : string.Empty;
    }

    /// <summary>
    /// Expects a non-null field; the field is written without its alias but with the YesNo test.
    /// </summary>
    private static string GetSortItem(QueryFieldModel field, SortDirection direction, DatabaseSyntax syntax)
    {
        if (!string.IsNullOrWhiteSpace(field.Script))
        {
            return string.Empty;
        }

        // ItemFormat receives the field as argument 0 and the direction keyword as argument 1, and
        // an unknown direction gives an empty keyword.
        return string.Format(syntax.OrderBy.ItemFormat, FormatField(field, syntax, false, true), GetSortDirection(direction, syntax));
    }

    private static string GetSortDirection(SortDirection direction, DatabaseSyntax syntax)
    {
        return direction switch
        {
            SortDirection.Ascending => syntax.OrderBy.Ascending,
            SortDirection.Descending => syntax.OrderBy.Descending,
            _ => string.Empty
        };
    }

    private static string FormatYesNoConstant(string value, DatabaseSyntax syntax)
    {
        // Matching is trimmed and case-insensitive; only "true", "yes" and "1" give TrueValue, and
        // any other text, including an unrecognised word, gives FalseValue. The value must be
        // non-null.
        return value.Trim().ToLowerInvariant() switch
        {
            "true" or "yes" or "1" => syntax.TrueValue,
            "false" or "no" or "0" => syntax.FalseValue,
            _ => syntax.FalseValue
        };
    }
}
