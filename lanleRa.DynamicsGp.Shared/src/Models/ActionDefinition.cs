namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// What a composite action runs: the stored procedure ActionName (or, for Type Script, the SQL
/// batch Script) with the request's fields, then each child definition for the array of the
/// request named by the child's Name.
/// </summary>
public class ActionDefinition
{
    /// <summary>
    /// StoredProcedure, the default, calls ActionName; Script runs Script.
    /// </summary>
    public enum ActionType
    {
        StoredProcedure,
        Script
    }

    public ActionDefinition()
    {
    }

    public ActionDefinition(string actionName)
    {
        ActionName = actionName;
    }

    public string ActionName { get; set; }

    public string Name { get; set; }

    public ActionType Type { get; set; }

    public string Script { get; set; }

    public List<ActionDefinitionDefaultValue> DefaultValues { get; set; } = new List<ActionDefinitionDefaultValue>();

    public List<ActionDefinition> Children { get; set; } = new List<ActionDefinition>();

    /// <summary>
    /// Request fields that are not passed on as parameters.
    /// </summary>
    public List<string> IgnoreParameters { get; set; } = new List<string>();
}
