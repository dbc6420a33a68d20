/*
 * Registers the RMA line add action under its own entity, srv-rma-line, separate from srv-rma. Its
 * fields and definition come from FieldServiceRmaLineCompositeDefinitions.
 */
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

[EntityAction("srv-rma-line-add", "srv-rma-line")]
public sealed class SrvRmaLineAddAction : GpCompositeAction
{
    /// <summary>
    /// Typed ActionType.Add under entity srv-rma-line.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => Task.FromResult(
        new ActionMetadata("srv-rma-line-add",
            "Add RMA line",
            ActionType.Add,
            "srv-rma-line"));

    /// <summary>
    /// RMA_Number, RMA_Line and ITEMNMBR are required.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(
        FieldServiceRmaLineCompositeDefinitions.GetAddActionFields().Fields);

    /// <summary>
    /// A taFSRMALine definition with no default values.
    /// </summary>
    public override ActionDefinition GetDefinition() => FieldServiceRmaLineCompositeDefinitions.GetAddActionDefinition();
}
