/*
 * Describes one action to the Connector, which creates it by reflection and then calls its
 * metadata methods or Run. Each default here returns an empty or error result, so a subclass
 * overrides only what it supports.
 */
using System.Reflection;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.ConnectorLib.Routing;

/// <summary>
/// One action of a connector; ActionName and Entity come from the class's EntityActionAttribute.
/// </summary>
public abstract class ConnectorAction
{
    /// <summary>
    /// Read by reflection on every access. A subclass does not inherit its base class's attribute,
    /// because the attribute is declared with Inherited = false.
    /// </summary>
    private EntityActionAttribute? Attribute => GetType().GetCustomAttribute<EntityActionAttribute>();

    public string ActionName => Attribute?.Action ?? GetType().Name;

    public string? Entity => Attribute?.Entity;

    public virtual Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata { Action = ActionName, Name = ActionName, Entity = Entity });
    }

    public virtual Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(new List<FieldMetadata>());
    }

    public virtual Task<List<FieldMetadata>> GetReturnFields(MetadataRequest request)
    {
        return Task.FromResult(new List<FieldMetadata>());
    }

    public virtual Task<ActionResponse> Run(ActionRequest request)
    {
        return Task.FromResult(ActionResponse.ErrorResponse("NotSupported", $"The action {ActionName} cannot be run."));
    }
}
