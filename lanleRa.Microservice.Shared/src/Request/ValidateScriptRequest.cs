/*
 * ValidateRequest carries only a company id; ValidateScriptRequest carries script text and a
 * company, and both derive from BaseRequest.
 */
namespace lanleRa.Microservice.Shared.Request
{
    public class ValidateRequest : BaseRequest
    {
        /// <summary>3rd party system ID to use</summary>
        /// <example>CfA</example>
        public string Company { get; set; }
    }

    public class ValidateScriptRequest : BaseRequest
    {
        public string Script { get; set; }
        public string Company { get; set; }
    }
}
