/*
 * Carries file content as a stream with its content type and an optional file name, or an error
 * built by Failed.
 */
using System.IO;

namespace lanleRa.Microservice.Shared.Response
{
    public class FileContentResponse : BaseResponse
    {
        public FileContentResponse() { }

        public FileContentResponse(Stream content, string contentType, string fileName = null) {
            Content = content;
            ContentType = contentType;
            FileName = fileName;
        }

        public Stream Content{ get; set; }
        public string ContentType { get; set; }

        public string FileName { get; set; }

        public static FileContentResponse FromBytes(byte[] content, string contentType, string fileName = null)
        {
            // The stream is read-only, so it can be read, but any write throws
            // NotSupportedException.
            return new FileContentResponse(new MemoryStream(content, writable: false), contentType, fileName);
        }

        /// <summary>
        /// Content and ContentType stay null, and errorNumber defaults to 0.
        /// </summary>
        public static FileContentResponse Failed(string error, string description = null, int errorNumber = 0)
        {
            return new FileContentResponse()
            {
                Status = "error",
                Error = error,
                ErrorDescription = description,
                ErrorNumber = errorNumber,
            };
        }
    }
}
