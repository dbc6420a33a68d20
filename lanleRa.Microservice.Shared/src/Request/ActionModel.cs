/*
 * Payload types for actions: ActionData pairs a record id with a JSON object of values,
 * ActionField names a field with its type, and ActionParameter describes a named parameter with a
 * type string, a required flag and a label.
 */
namespace lanleRa.Microservice.Shared.Request;

using Newtonsoft.Json.Linq;

public class ActionData
{
    public string? RecordId { get; set; }
    public JObject? Data { get; set; }
}

public class ActionField
{
    public ActionField(string field, Enums.FieldType fieldType)
    {
        Field = field;
        FieldType = fieldType;
    }

    public ActionField()
    {

    }

    public string? Field { get; set; }

    public Enums.FieldType FieldType { get; set; }
}

public class ActionParameter
{
    public string? Name { get; set; }
    public string? FieldType { get; set; }
    public bool Required { get; set; }
    public string? Label { get; set; }
}
