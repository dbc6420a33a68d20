/*
 * Base class for composite actions that run from an ActionDefinition. Each subclass supplies the
 * definition, and ActionHelper both executes it and maps the return fields and values.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite;

public abstract class GpCompositeAction : ConnectorAction
{
    /// <summary>
    /// Gets the action definition for this composite action.
    /// </summary>
    public abstract ActionDefinition GetDefinition();

    public override async Task<List<FieldMetadata>> GetReturnFields(MetadataRequest request)
    {
        return await ActionHelper.GetReturnFields(this, request);
    }

    public override async Task<ActionResponse> Run(ActionRequest request)
    {
        var response = await ActionHelper.RunAction(request, GetDefinition());

        // Return values are set only when the status string is not exactly "error". An error
        // response is returned unchanged.
        if (response.Status != "error")
        {
            await ActionHelper.SetReturnValues(response, this, request);
        }

        return response;
    }
}
