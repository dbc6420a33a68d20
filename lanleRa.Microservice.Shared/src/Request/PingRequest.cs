namespace lanleRa.Microservice.Shared.Request
{
    /// <summary>
    /// Does not derive from BaseRequest, so it carries no base members.
    /// </summary>
    public class PingRequest
    {
        /// <summary>Freeform text that will just be returned in the response</summary>
        /// <example>This message just gets echoed back</example>
        public string Message { get; set; }
    }
}
