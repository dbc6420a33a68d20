/*
 * Result of listing files: a status, the file entries and an error text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.Response
{
    public class ListFileResponse
    {
        public string Status { get; set; }
        public List<FileMetadata> Files { get; set; }
        public string Error { get; set; }
    }
}
