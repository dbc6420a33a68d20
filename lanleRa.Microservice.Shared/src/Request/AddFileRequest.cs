using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.QueryBuilder;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Request
{
    /// <summary>
    /// Data carries the rows as a raw string and both formats are free text, so nothing here checks
    /// that they agree.
    /// </summary>
    public class AddFileRequest : BaseRequest
    {
        /// <summary>Provide the same fields to this API as you did to the Query.Upload method. Fields that don't exist in the file yet will be added</summary>
        public List<FieldMetadata> Fields { get; set; }

        /// <example>[{\"field1\": "PART-001", "field2": "This is a part", "field3": 345}, {\"field1\": "PART-002", "field2": "This is a different part", "field3": 330}]</example>
        public string Data { get; set; }

        public string Filename { get; set; }

        /// <example>JSON</example>
        public string InputFormat { get; set; }

        /// <example>CSV</example>
        public string OutputFormat { get; set; }
    }
}
