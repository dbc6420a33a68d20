using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Text.Json;

namespace lanleRa.Microservice.Shared.Request
{
    /// <summary>Update 1 record in an ERP.</summary>
    /// <remarks>Limit the fields, records, sorting and actions you pass to the minimum required for best performance.</remarks>
    public class UpdateRequest : BaseRequest
    {
        /// <summary>The Entity or Resource you want data to be returned for, use this or the Data_URL in the result, not both.</summary>
        /// <example>Items</example>
        public string Entity { get; set; }

        /// <summary>Fields identifying the record and their values</summary>
        public Dictionary<string, string> KeyFields { get; set; }

        /// <summary>Fields to be updated and their values</summary>
        public Dictionary<string, string> UpdateFields { get; set; }

        /// <summary>
        /// Key and update values are held as strings whatever the field type, with the field
        /// metadata passed separately here.
        /// </summary>
        public List<FieldMetadata> Fields { get; set; }
    }
}
