using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add/update a salesperson email
/// </summary>
[EntityActionAttribute("rm-salesperson-email", "rm-salesperson")]
public sealed class RmSalespersonEmailAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Upsert lets one action both add and update a salesperson e-mail.
        return Task.FromResult(new ActionMetadata("rm-salesperson-email", "Add/update salesperson email", ActionType.Upsert, "rm-salesperson"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The salesperson e-mail fields are separate from the customer address e-mail fields and
        // come from their own class.
        return Task.FromResult(SalespersonCompositeDefinitions.GetEmailActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the e-mail fields returned above.
        return SalespersonCompositeDefinitions.GetEmailActionDefinition();
    }
}
