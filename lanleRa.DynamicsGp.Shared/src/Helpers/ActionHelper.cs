using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json.Linq;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Runs the definition tree of a composite action and fills the return values of actions
/// </summary>
public static class ActionHelper
{
    /// <summary>
    /// Runs the definition against the request's data: the node itself, then each child once for
    /// every element of the data array named by the child's Name. The first failure stops the run
    /// and is returned as an error response. Nodes are not run in one transaction, so nodes that
    /// ran before a failure stay done.
    /// </summary>
    public static async Task<ActionResponse> RunAction(ActionRequest request, ActionDefinition definition)
    {
        if (definition == null)
            return ActionResponse.ErrorResponse("NotSupported", "The action has no definition to run.");

        await using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);
        try
        {
            await db.OpenAsync();
            var error = await RunDefinition(db, definition, request.Data ?? new JObject(),
                new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase));

            return error ?? new ActionResponse { Status = "ok" };
        }
        catch (Exception ex)
        {
            return ActionResponse.ErrorResponse(ex.GetType().Name, ex.Message);
        }
    }

    /// <summary>
    /// Returns the action's key fields in the response data: those sent in the request, and those
    /// ActionKeyHelper fills from aliases, constants or a lookup. The RecordId is the request's.
    /// </summary>
    public static async Task SetReturnValues(ActionResponse response, ConnectorAction action, ActionRequest request)
    {
        response.RecordId ??= request.RecordId;
        response.Data ??= new Dictionary<string, object>();

        // All the sent values are handed to FillKeys, as aliases and lookups read fields that are
        // not keys; only key fields are returned.
        var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var property in (request.Data ?? new JObject()).Properties().Where(property => property.Value is JValue))
            values[property.Name] = GetValue(property.Value);

        try
        {
            var entity = action.Entity;
            var listFields = GetEntityFields(entity, request.Company, request.Service, request.Credentials);
            var keyFields = listFields.Where(field => field.KeyNumber.HasValue).ToList();

            await ActionKeyHelper.FillKeys(action.ActionName, entity, listFields, keyFields, values, request);

            foreach (var field in keyFields.Where(field => values.TryGetValue(field.Field, out var value) && value != null))
                response.Data[field.Field] = values[field.Field];
        }
        catch
        {
            // The action has already run; failing to gather its return values does not make it
            // fail.
        }
    }

    /// <summary>
    /// The return fields of an action are the key fields of its entity that it takes as input,
    /// plus those ActionKeyHelper can supply when some are not taken.
    /// </summary>
    public static async Task<List<FieldMetadata>> GetReturnFields(ConnectorAction action, MetadataRequest request)
    {
        var entity = action.Entity ?? request.Entity;
        var keyFields = GetEntityFields(entity, request.Company, request.Service, request.Credentials)
            .Where(field => field.KeyNumber.HasValue).ToList();

        var sentFields = (await action.GetFields(request) ?? new List<FieldMetadata>()).Select(field => field.Field).ToList();
        var fields = keyFields.Where(field => sentFields.Contains(field.Field, StringComparer.OrdinalIgnoreCase)).ToList();
        fields.AddRange(ActionKeyHelper.GetAddedKeyFields(action.ActionName, entity, keyFields, sentFields));

        return fields;
    }

    /// <summary>
    /// Runs one node and then its children. Returns an error response, or null when all ran.
    /// </summary>
    private static async Task<ActionResponse> RunDefinition(DbConnection db, ActionDefinition definition, JObject data,
        Dictionary<string, Dictionary<string, object>> parents)
    {
        // Arrays and objects are the data of child nodes; only plain values are parameters.
        var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var property in data.Properties().Where(property => property.Value is JValue))
            values[property.Name] = GetValue(property.Value);

        // The node is visible to its own defaults and to its descendants under its Name.
        var scope = new Dictionary<string, Dictionary<string, object>>(parents, StringComparer.OrdinalIgnoreCase);
        if (!string.IsNullOrWhiteSpace(definition.Name))
            scope[definition.Name] = values;

        // A default sets its field whether or not the request sends it, as the definitions pin
        // update flags and tie child rows to their parent's keys; one that yields no value leaves
        // the field as sent.
        foreach (var defaultValue in definition.DefaultValues.Where(item => item.Name != null))
        {
            var value = await GetDefaultValue(db, defaultValue, values, scope);
            if (value != null)
                values[defaultValue.Name] = value;
        }

        var error = definition.Type == ActionDefinition.ActionType.Script
            ? await RunNoteScript(db, definition.Script, values)
            : await RunProcedure(db, definition.ActionName, values.Where(value => !definition.IgnoreParameters.Contains(value.Key, StringComparer.OrdinalIgnoreCase)));
        if (error != null)
            return error;

        foreach (var child in definition.Children)
        {
            var childData = data.GetValue(child.Name ?? string.Empty, StringComparison.OrdinalIgnoreCase);
            IEnumerable<JObject> rows = childData is JArray array ? array.OfType<JObject>() : childData is JObject row ? [row] : [];
            foreach (var childRow in rows)
            {
                error = await RunDefinition(db, child, childRow, scope);
                if (error != null)
                    return error;
            }
        }

        return null;
    }

    /// <summary>
    /// Constant: Values[0]. Parent: field Values[1] of the node named Values[0]. SqlScript: the
    /// first column of the first row of script Values[0], its Parameters taking the node's values
    /// where the node has them.
    /// </summary>
    private static async Task<object> GetDefaultValue(DbConnection db, ActionDefinitionDefaultValue defaultValue,
        Dictionary<string, object> values, Dictionary<string, Dictionary<string, object>> scope)
    {
        switch (defaultValue.Type)
        {
            case ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant:
                return defaultValue.Values?.FirstOrDefault();

            case ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent:
                return scope.TryGetValue(defaultValue.Values[0]?.ToString() ?? string.Empty, out var parent)
                    && parent.TryGetValue(defaultValue.Values[1]?.ToString() ?? string.Empty, out var parentValue) ? parentValue : null;

            case ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.SqlScript:
                await using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = defaultValue.Values[0]?.ToString();
                    foreach (var (name, placeholder) in defaultValue.Parameters ?? new Dictionary<string, object>())
                        AddParameter(cmd, name, HasValue(values, name) ? values[name] : placeholder);

                    var result = await cmd.ExecuteScalarAsync();
                    return result == DBNull.Value ? null : result;
                }

            default:
                return null;
        }
    }

    /// <summary>
    /// Calls the procedure with one parameter per value, named after its field, and the error
    /// outputs of GpBaseAction; a non-blank error string is a failure.
    /// </summary>
    private static async Task<ActionResponse> RunProcedure(DbConnection db, string storedProcedure, IEnumerable<KeyValuePair<string, object>> values)
    {
        await using var cmd = db.CreateCommand();
        cmd.CommandText = storedProcedure;
        cmd.CommandType = CommandType.StoredProcedure;

        // Null values are left out, so the procedure's own defaults apply to them.
        foreach (var (name, value) in values.Where(value => value.Value != null))
            AddParameter(cmd, name, value);

        var oErrString = cmd.CreateParameter();
        oErrString.ParameterName = "oErrString";
        oErrString.DbType = DbType.String;
        oErrString.Direction = ParameterDirection.Output;
        oErrString.Size = 255;
        cmd.Parameters.Add(oErrString);

        var oErrorState = cmd.CreateParameter();
        oErrorState.ParameterName = "O_iErrorState";
        oErrorState.DbType = DbType.Int32;
        oErrorState.Direction = ParameterDirection.Output;
        cmd.Parameters.Add(oErrorState);

        await cmd.ExecuteNonQueryAsync();

        var returnString = oErrString.Value?.ToString();
        return string.IsNullOrWhiteSpace(returnString) ? null : ActionResponse.ErrorResponse(storedProcedure, returnString);
    }

    /// <summary>
    /// Runs a note script of ModuleHelper.GetNoteActionScript with its key parameters and @Note.
    /// The script writes @Note as it is, so the Append and AddDate options are applied to the text
    /// here: AddDate puts the current date and time before the new text, and Append puts the
    /// record's existing note before it.
    /// </summary>
    private static async Task<ActionResponse> RunNoteScript(DbConnection db, string script, Dictionary<string, object> values)
    {
        // The script's parameters are the @ names it uses but does not declare itself.
        var declared = Regex.Matches(script, @"declare\s+@(\w+)", RegexOptions.IgnoreCase).Select(match => match.Groups[1].Value).ToList();
        var keys = Regex.Matches(script, @"@(\w+)").Select(match => match.Groups[1].Value)
            .Where(name => !declared.Contains(name, StringComparer.OrdinalIgnoreCase) && !string.Equals(name, "Note", StringComparison.OrdinalIgnoreCase))
            .Distinct(StringComparer.OrdinalIgnoreCase).ToList();

        var note = values.TryGetValue("Note", out var text) ? Convert.ToString(text, CultureInfo.InvariantCulture) ?? string.Empty : string.Empty;
        if (IsTrue(values, "AddDate"))
            note = DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " " + note;

        // The existing note is read with the script's own lookup of the record's note index,
        // the part before "if @NoteIndex is null".
        var lookupEnd = script.IndexOf("if @NoteIndex is null", StringComparison.OrdinalIgnoreCase);
        if (IsTrue(values, "Append") && lookupEnd > 0)
        {
            await using var lookup = db.CreateCommand();
            lookup.CommandText = script[..lookupEnd] + "select TXTFIELD from SY03900 where NOTEINDX = @NoteIndex" + Environment.NewLine + "end";
            AddKeyParameters(lookup, keys, values);

            var existing = Convert.ToString(await lookup.ExecuteScalarAsync(), CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(existing))
                note = existing + "\r\n" + note;
        }

        await using var cmd = db.CreateCommand();
        cmd.CommandText = script;
        AddKeyParameters(cmd, keys, values);
        AddParameter(cmd, "Note", note);
        await cmd.ExecuteNonQueryAsync();

        return null;
    }

    /// <summary>
    /// A key the data lacks gets no parameter, so the script reports it as undeclared.
    /// </summary>
    private static void AddKeyParameters(DbCommand cmd, List<string> keys, Dictionary<string, object> values)
    {
        foreach (var key in keys.Where(key => values.TryGetValue(key, out var value) && value != null))
            AddParameter(cmd, key, values[key]);
    }

    private static void AddParameter(DbCommand cmd, string name, object value)
    {
        var p = cmd.CreateParameter();
        p.ParameterName = name;
        p.Value = value ?? DBNull.Value;
        cmd.Parameters.Add(p);
    }

    /// <summary>
    /// The fields of the entity, whose KeyNumber marks its key fields.
    /// </summary>
    private static List<FieldMetadata> GetEntityFields(string entity, string company, Dictionary<string, string> service, Dictionary<string, string> credentials)
    {
        var metadata = MetadataHelper.GetMetadata(new MetadataRequest
        {
            Type = MetadataType.Field,
            Entity = entity,
            Company = company,
            Service = service,
            Credentials = credentials
        }, null);

        return (metadata as FieldMetadataResponse)?.Fields ?? new List<FieldMetadata>();
    }

    /// <summary>
    /// JSON values as .NET values: text, whole numbers as long, other numbers as decimal, booleans
    /// and dates; null stays null.
    /// </summary>
    private static object GetValue(JToken token) => token.Type switch
    {
        JTokenType.Null or JTokenType.Undefined => null,
        JTokenType.Integer => token.Value<long>(),
        JTokenType.Float => token.Value<decimal>(),
        JTokenType.Boolean => token.Value<bool>(),
        JTokenType.Date => token.Value<DateTime>(),
        JTokenType.String => token.Value<string>(),
        _ => token.ToString()
    };

    /// <summary>
    /// Null, empty and whitespace-only values count as missing, as in ActionKeyHelper.
    /// </summary>
    private static bool HasValue(Dictionary<string, object> values, string field)
    {
        return values.TryGetValue(field, out var value) && !string.IsNullOrWhiteSpace(Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// An option is on for true, a non-zero number, or the text "true", "yes" or "1".
    /// </summary>
    private static bool IsTrue(Dictionary<string, object> values, string field)
    {
        if (!values.TryGetValue(field, out var value) || value == null)
            return false;

        return value switch
        {
            bool flag => flag,
            long number => number != 0,
            decimal number => number != 0,
            _ => Convert.ToString(value, CultureInfo.InvariantCulture).Trim().ToLowerInvariant() is "true" or "yes" or "1"
        };
    }
}
