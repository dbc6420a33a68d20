/*
 * Describes default actions. Each DefaultActionMetadata carries labels, its input fields, the
 * entities it attaches to and optional child actions. NewEntityActionMetadata ties an action to
 * one entity and location with optional default values, while NewActionFieldMetadata and
 * NewDefaultValueMetadata each describe a single field.
 */
using System;

namespace lanleRa.Microservice.Shared.Response;

public class DefaultActionMetadata
{
    /// <summary>
    /// These defaults give a new action a cog icon, a confirmation prompt and button labels with no
    /// extra setup; Fields starts empty, while EntityActions and ChildActions start null.
    /// </summary>
    public string Icon { get; set; } = "cog";
    public string ConfirmationPrompt { get; set; } = "Are you sure you want to perform this action?";
    public string SubmitButtonLabel { get; set; } = "Submit";
    public string CancelButtonLabel { get; set; } = "Cancel";
    public List<NewActionFieldMetadata> Fields { get; set; } = new();

    public DefaultActionMetadata()
    {

    }

    /// <summary>
    /// Sets only the three identifying values and keeps every default above.
    /// </summary>
    public DefaultActionMetadata(string name, string action, string actionEntity)
    {
        Name = name;
        Action = action;
        ActionEntity = actionEntity;
    }

    public string Action { get; set; } 
    public string ActionEntity { get; set; }
    /// <summary>The value to show on the button or link.</summary> 
    public string Name { get; set; }
    public List<NewEntityActionMetadata>? EntityActions { get; set; }
    public int ReturnType { get; set; }
    public string ReturnEntity { get; set; }
    public List<ActionMetadata>? ChildActions { get; set; }
}

public class NewEntityActionMetadata
{
    /// <summary>
    /// The location stays Record unless the two-argument constructor or the setter changes it.
    /// </summary>
    public EntityActionLocation Location { get; set; } = EntityActionLocation.Record;

    public NewEntityActionMetadata()
    {
    }

    public NewEntityActionMetadata(string entity)
    {
        Entity = entity;
    }

    public NewEntityActionMetadata(string entity, EntityActionLocation location)
    {
        Entity = entity;
        Location = location;
    }

    public string Entity { get; set; }
    public List<NewDefaultValueMetadata>? DefaultValues { get; set; }
}

public class NewActionFieldMetadata
{
    public NewActionFieldMetadata()
    {
    }
    public NewActionFieldMetadata(string field, bool hidden)
    {
        Field = field;
        Hidden = hidden;
    }
    /// <summary>
    /// Hidden keeps its default of false.
    /// </summary>
    public NewActionFieldMetadata(string field)
    {
        Field = field;
    }
    
    public string? Label { get; set; }
    public string Field { get; set; }
    public bool Hidden { get; set; }
    public string? DefaultConstant { get; set; }
    public string? DefaultDateConstant { get; set; }
}

public class NewDefaultValueMetadata
{
    public NewDefaultValueMetadata()
    {
    }
    public NewDefaultValueMetadata(string field)
    {
        Field = field;
    }
    /// <summary>
    /// Constant, DateConstant, EntityField and ParentField are all optional; nothing here enforces
    /// that only one is set or decides which one wins.
    /// </summary>
    public string Field { get; set; }
    public string? Constant { get; set; }
    public string? DateConstant { get; set; }
    public string? EntityField { get; set; }
    public string? ParentField { get; set; }
}
