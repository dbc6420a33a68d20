/*
 * Sends query rows to an external calculation service over HTTP so that fields with a script get
 * computed values. Both Calculate overloads split the field list into scripted and plain fields,
 * build a POST to api/Calculate with the matching request builder, and return the service's Data
 * member. The rows come back unchanged when no field has a script or the call fails. The service
 * address and access code are read from environment variables on every call that reaches the
 * service. Field types travel as the integer ids from GetFieldTypeId.
 */
using Newtonsoft.Json;
using lanleRa.Microservice.Shared.Query;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace lanleRa.Microservice.Shared.Helpers;

public static class CalculatedFieldHelper
{
    /// <summary>
    /// Returns the same JArray instance on the short-circuit and failure paths, but a newly parsed
    /// array on success, so callers must use the return value.
    /// </summary>
    public static async Task<JArray> Calculate(JArray data, List<QueryFieldModel> fields)
    {
        // A field counts as calculated only when Script has non-whitespace text: for fields A
        // (null), B ("  ") and C ("x+1"), only C is calculated, and A and B are sent as plain
        // fields.
        var calculatedFields = fields.Where(field => !string.IsNullOrWhiteSpace(field.Script)).ToList();

        // Nothing to calculate, so no HTTP request is made.
        if (calculatedFields.Count == 0)
        {
            return data;
        }

        var nonCalculatedFields = fields.Where(field => string.IsNullOrWhiteSpace(field.Script)).ToList();

        // A new client is built per call, and the path api/Calculate is resolved against this base
        // address.
        var calculationService = new RestClient(Environment.GetEnvironmentVariable("CalculatedFieldService")!);

        var calculateRequest = GetCalculatedFieldRequest(data, calculatedFields, nonCalculatedFields);
        // The Code query parameter carries the service's access code.
        calculateRequest.AddQueryParameter("Code", Environment.GetEnvironmentVariable("CalculatedFieldServiceCode"));

        var calculateResponse = await calculationService.ExecuteAsync(calculateRequest);

        // Any unsuccessful response, whether a non-2xx status or a transport error, falls back to
        // the uncalculated rows without raising an error.
        if (!calculateResponse.IsSuccessful)
        {
            return data;
        }

        // The reply is expected to be a JSON object whose Data member holds the rows as an array.
        return (JArray)JObject.Parse(calculateResponse.Content!)["Data"]!;
    }
    
    /// <summary>
    /// Mirrors the JArray overload. On success the rows in Data are converted into new
    /// dictionaries, where Json.NET gives primitive values as CLR types and nested values as
    /// JObject or JArray.
    /// </summary>
    public static async Task<List<Dictionary<string, object>>> Calculate(List<Dictionary<string, object>> data, List<QueryFieldModel> fields)
    {
        var calculatedFields = fields.Where(field => !string.IsNullOrWhiteSpace(field.Script)).ToList();

        if (calculatedFields.Count == 0)
        {
            return data;
        }

        var nonCalculatedFields = fields.Where(field => string.IsNullOrWhiteSpace(field.Script)).ToList();

        var calculationService = new RestClient(Environment.GetEnvironmentVariable("CalculatedFieldService")!);

        var calculateRequest = GetCalculatedFieldRequest(data, calculatedFields, nonCalculatedFields);
        calculateRequest.AddQueryParameter("Code", Environment.GetEnvironmentVariable("CalculatedFieldServiceCode"));

        var calculateResponse = await calculationService.ExecuteAsync(calculateRequest);

        if (!calculateResponse.IsSuccessful)
        {
            return data;
        }

        return JObject.Parse(calculateResponse.Content!)["Data"]!.ToObject<List<Dictionary<string, object>>>()!;
    }

    /// <summary>
    /// Plain fields describe the columns already present in the rows, and scripted fields become
    /// calculations. RestSharp serializes the resulting body object.
    /// </summary>
    private static RestRequest GetCalculatedFieldRequest(List<Dictionary<string, object>> data, List<QueryFieldModel> calculatedFields, List<QueryFieldModel> nonCalculatedFields)
    {
        // Both request builders must stay in step, since they differ only in how Data is typed and
        // so in how the body is written.
        var calculateRequest = new RestRequest("api/Calculate", Method.Post);

        // Plain fields carry only the display name, type id and field name, with no script.
        var fields = nonCalculatedFields.Select(field => new CalculationServiceField
        {
            DisplayName = field.DisplayName,
            Type = GetFieldTypeId(field.Type),
            FieldId = field.Name
        }).ToList();

        // Language is left at its default; the field's Script is the formula the service runs.
        var calculations = calculatedFields.Select(field => new CalculationServiceCalculation
        {
            DisplayName = field.DisplayName,
            Type = GetFieldTypeId(field.Type),
            FieldId = field.Name,
            Script = field.Script
        }).ToList();
        
        // Variables is sent as an empty list rather than null.
        var request = new CalculationServiceCalculateRequest
        {
            Fields = fields,
            Calculations = calculations,
            Variables = new List<CalculationServiceVariable>(),
            Data = data
        };

        calculateRequest.AddJsonBody(request);

        return calculateRequest;
    }
    
    /// <summary>
    /// Same request as the dictionary builder, but the body is converted to a JSON string before it
    /// is attached.
    /// </summary>
    private static RestRequest GetCalculatedFieldRequest(JArray data, List<QueryFieldModel> calculatedFields, List<QueryFieldModel> nonCalculatedFields)
    {
        var calculateRequest = new RestRequest("api/Calculate", Method.Post);

        var fields = nonCalculatedFields.Select(field => new CalculationServiceField
        {
            DisplayName = field.DisplayName,
            Type = GetFieldTypeId(field.Type),
            FieldId = field.Name
        }).ToList();

        var calculations = calculatedFields.Select(field => new CalculationServiceCalculation
        {
            DisplayName = field.DisplayName,
            Type = GetFieldTypeId(field.Type),
            FieldId = field.Name,
            Script = field.Script
        }).ToList();
        
        // A separate body type is needed because Data here is a JArray rather than a list of
        // dictionaries.
        var request = new CalculationServiceCalculateRequest_JArray
        {
            Fields = fields,
            Calculations = calculations,
            Variables = new List<CalculationServiceVariable>(),
            Data = data
        };

        // Written by Newtonsoft: RestSharp's System.Text.Json would write the JArray rows as empty arrays.
        calculateRequest.AddJsonBody(JsonConvert.SerializeObject(request));

        return calculateRequest;
    }

    /// <summary>
    /// CSharp maps to 0; Popdock and every other value map to 1.
    /// </summary>
    private static int GetCalculatedFieldLanguage(Enums.ScriptLanguage language)
    {
        return language switch
        {
            Enums.ScriptLanguage.CSharp => 0,
            Enums.ScriptLanguage.Popdock => 1,
            _ => 1
        };
    }

    /// <summary>
    /// Each named FieldType maps to its own id, such as Guid to 19; any value not listed falls back
    /// to 0, the same as Unknown.
    /// </summary>
    public static int GetFieldTypeId(Enums.FieldType type)
    {
        return type switch
        {
            Enums.FieldType.Unknown         => 0,
            Enums.FieldType.String          => 1,
            Enums.FieldType.Date            => 2,
            Enums.FieldType.Currency        => 3,
            Enums.FieldType.Integer         => 4,
            Enums.FieldType.Phone           => 5,
            Enums.FieldType.Enum            => 6,
            Enums.FieldType.Percentage      => 7,
            Enums.FieldType.YesNo           => 8,
            Enums.FieldType.Time            => 9,
            Enums.FieldType.Quantity        => 10,
            Enums.FieldType.Email           => 11,
            Enums.FieldType.Url             => 12,
            Enums.FieldType.Image           => 13,
            Enums.FieldType.Skype           => 14,
            Enums.FieldType.Twitter         => 15,
            Enums.FieldType.Color           => 16,
            Enums.FieldType.Address         => 17,
            Enums.FieldType.Text            => 18,
            Enums.FieldType.Guid            => 19,
            Enums.FieldType.Icon            => 20,
            Enums.FieldType.TimeSpan        => 21,
            _                               => 0
        };
    }
}

/// <summary>
/// One entry per scripted field. The property names become the JSON member names, so renaming one
/// changes the request the service receives.
/// </summary>
public class CalculationServiceCalculation
{
    public int          Language    { get; set; }
    public string       DisplayName { get; set; }
    public int   Type        { get; set; }
    public string       FieldId     { get; set; }
    public string?      Script      { get; set; }
}

/// <summary>
/// Describes one plain column in the rows that is sent without a script.
/// </summary>
public class CalculationServiceField
{
    public int Type { get; set; }
    public string DisplayName { get; set; }
    public string FieldId { get; set; }
}

/// <summary>
/// Name and value pair; the builders here always send an empty list of these.
/// </summary>
public class CalculationServiceVariable
{
    public string Name { get; set; }
    public string Value { get; set; }
}

/// <summary>
/// Request body used by the dictionary overload.
/// </summary>
public class CalculationServiceCalculateRequest
{
    public List<CalculationServiceField>?      Fields       { get; set; }
    public List<CalculationServiceCalculation>? Calculations { get; set; }
    public List<CalculationServiceVariable>? Variables    { get; set; }
    public List<Dictionary<string,object>>? Data         { get; set; }
}

/// <summary>
/// Same shape with Data as a JArray, serialized by Newtonsoft in the JArray builder.
/// </summary>
public class CalculationServiceCalculateRequest_JArray
{
    public List<CalculationServiceField>?      Fields       { get; set; }
    public List<CalculationServiceCalculation>? Calculations { get; set; }
    public List<CalculationServiceVariable>? Variables    { get; set; }
    public JArray?      Data         { get; set; }
}
