using System;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.ComponentModel;

namespace lanleRa.Microservice.Shared.Request
{
    public class SplitFilesRequest : BaseRequest
    {
        /// <summary>Entity or table ID from the system to split for linked data</summary>
        public string Entity { get; set; }

        /// <summary>Field to split the data by, this is the field to look for linked data.</summary>
        public string Field { get; set; }

        /// <summary>Type of data contained in the field, this defaults to string.</summary>
        public FieldType FieldType { get; set; }

        /// <summary>Whether to split the files by date&time, year, or month when the field type is date.</summary>
        public int Granularity { get; set; }


        public List<FieldMetadata> Fields { get; set; }

        /// <summary>3rd party system ID to use</summary>
        /// <example>CfA</example>
        public string Company { get; set; }

        /// <example>mystorageacccount</example>
        public string StorageAccount { get; set; }

        /// <example>operations</example>
        public string Container { get; set; }

        /// <summary>Security Key for some accounts</summary>
        /// <example>92828004</example>
        public string SharedKey { get; set; }

        /// <summary>Virtual Property used by JS Repair</summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Baseurl => "https://" + StorageAccount + ".blob.core.windows.net/" + Container;
    }
}
