/*
 * Internal by default, with no members beyond those inherited from BaseRequest.
 */
namespace lanleRa.Microservice.Shared.Request
{
    class WorkflowRequest : BaseRequest
    {
     


    }
}
