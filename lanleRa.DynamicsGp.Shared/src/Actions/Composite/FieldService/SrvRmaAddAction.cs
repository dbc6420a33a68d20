/*
 * Registers the RMA add action under entity srv-rma. Its fields and taFSRMA definition come from
 * FieldServiceRmaCompositeDefinitions.
 */
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// The id srv-rma-add is repeated in GetActionMetadata below.
/// </summary>
[EntityAction("srv-rma-add", "srv-rma")]
public sealed class SrvRmaAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => Task.FromResult(
        new ActionMetadata("srv-rma-add",
            "Add RMA",
            ActionType.Add,
            "srv-rma"));

    /// <summary>
    /// RMA_Number is the only required field, and UpdateIfExists is left to the caller.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(
        FieldServiceRmaCompositeDefinitions.GetAddActionFields().Fields);

    /// <summary>
    /// A taFSRMA definition with no default values.
    /// </summary>
    public override ActionDefinition GetDefinition() => FieldServiceRmaCompositeDefinitions.GetAddActionDefinition();
}
