namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A value an ActionDefinition supplies for the parameter Name: a Constant (Values[0]), a Parent
/// field (Values[0] names the ancestor definition, Values[1] its field) or the result of a
/// SqlScript (Values[0], run with Parameters).
/// </summary>
public class ActionDefinitionDefaultValue
{
    public enum ActionDefinitionDefaultValueType
    {
        Constant,
        Parent,
        SqlScript
    }

    public ActionDefinitionDefaultValue()
    {
    }

    public ActionDefinitionDefaultValue(string name, ActionDefinitionDefaultValueType type, params object[] values)
    {
        Name = name;
        Type = type;
        Values = values;
    }

    public string Name { get; set; }

    public ActionDefinitionDefaultValueType Type { get; set; }

    public object[] Values { get; set; }

    /// <summary>
    /// The parameters of a SqlScript, with placeholder values the request's values replace.
    /// </summary>
    public Dictionary<string, object> Parameters { get; set; }
}
