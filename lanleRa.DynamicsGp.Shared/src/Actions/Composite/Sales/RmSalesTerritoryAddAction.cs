using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add a sales territory
/// </summary>
[EntityActionAttribute("rm-sales-territory-add", "rm-sales-territory")]
public sealed class RmSalesTerritoryAddAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity name must match the attribute for rm-sales-territory.
        return Task.FromResult(new ActionMetadata("rm-sales-territory-add", "Add sales territory", ActionType.Create, "rm-sales-territory"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The fields come from SalesTerritoryCompositeDefinitions, which the territory note action
        // shares.
        return Task.FromResult(SalesTerritoryCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // The add definition must stay paired with the add fields returned above.
        return SalesTerritoryCompositeDefinitions.GetAddActionDefinition();
    }
}
