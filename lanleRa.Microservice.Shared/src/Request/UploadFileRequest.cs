/*
 * Holds the file, folder, type and comment strings; QueryRequest.Upload embeds one of these.
 */
namespace lanleRa.Microservice.Shared.Request
{
    public class UploadFileRequest : BaseRequest
    {
        public string File { get; set; }

        public string Folder { get; set; }

        public string Type { get; set; }

        /// <example>nightly_run_010124.json</example>
        public string Comment { get; set; }
    }
}
