using System.Collections.Immutable;
using lanleRa.Microservice.Shared.Enums;
using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.Response;

/// <summary>
/// Null members are left out of the JSON output.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class ActionMetadata
{

    public ActionMetadata()
    {
    }

    public ActionMetadata(string action, string name, ActionType type, string? entity = null)
    {
        Action = action;
        Name = name;
        // Type stores the enum member's name. A value outside the enum gives null, which is then
        // omitted.
        Type = Enum.GetName(typeof(ActionType), type);
        Entity = entity;
    }

    /// <summary>
    /// An action of the entity route, with no type.
    /// </summary>
    public ActionMetadata(string action, string name, string route)
    {
        Action = action;
        Name = name;
        Entity = route;
    }

    /// <summary>The request path to use, including a leading /.</summary>
    public string? Action { get; set; }
    /// <summary>The value to show on the button or link.</summary>
    public string Name { get; set; }
    public string? Entity { get; set; }
    /// <summary>The rendering type.</summary>
    public string? Type { get; set; }
    public string? ReturnEntity { get; set; }
    public string? Endpoint { get; set; }
    public Dictionary<string, string>? Parameters { get; set; }
    public string? ConfirmationPrompt { get; set; }
    public string? ConfirmationButton { get; set; }
    public string? CancelButton { get; set; }

    /// <summary>
    /// Other names for Action (ActionId), Entity (ParentEntityId, Parent) and Type (ActionType).
    /// </summary>
    [JsonIgnore]
    public string? ActionId { get => Action; set => Action = value; }
    [JsonIgnore]
    public string? ParentEntityId { get => Entity; set => Entity = value; }
    [JsonIgnore]
    public string? Parent { get => Entity; set => Entity = value; }
    [JsonIgnore]
    public ActionType? ActionType
    {
        get => Enum.TryParse<ActionType>(Type, out var type) ? type : null;
        set => Type = value == null ? null : Enum.GetName(value.Value);
    }
}
