/*
 * Entity metadata for a Parquet-backed table: its fields, the file path and a view flag. Null
 * properties are left out of the JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ParquetTableFile : EntityMetadata
    {
        public List<FieldMetadata> Fields { get; set; }
        
        public string ParquetPath { get; set; }

        public bool IsView { get; set; }
    }
}
