/*
 * Pairs a path with an IncludeChildren flag that may be left null.
 */
namespace lanleRa.Microservice.Shared.Request
{
    public class ListFileRequest : BaseRequest
    {
        /// <example></example>
        public string Path { get; set; }

        public bool? IncludeChildren { get; set; }
    }
}
