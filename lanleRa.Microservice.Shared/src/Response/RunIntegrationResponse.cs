/*
 * Response carrying the execution id of an integration run.
 */
namespace lanleRa.Microservice.Shared.Response
{
    public class RunIntegrationResponse : BaseResponse
    {
        public string ExecutionId { get; set; }
    }
}
