using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using System;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Request
{
    /// <summary>
    /// Unlike SplitFilesRequest, FieldType and Granularity are nullable here, so an omitted value
    /// stays null instead of zero.
    /// </summary>
    public class SplitQueryRequest : BaseRequest
    {
        /// <summary>Entity or table ID from the system to split for linked data</summary>
        public string Entity { get; set; }

        /// <summary>3rd party system ID to use</summary>
        /// <example>CfA</example>
        public string Company { get; set; }

        /// <summary>
        /// Carries both Company and CompanyName, like QueryRequest and SearchRequest.
        /// </summary>
        public string CompanyName { get; set; }

        public string Table { get; set; }

        /// <summary>Field to split the data by, this is the field to look for linked data.</summary>
        public string Field { get; set; }

        /// <summary>Type of data contained in the field, this defaults to string.</summary>
        public FieldType? FieldType { get; set; }

        /// <summary>Whether to split the files by date&time, year, or month when the field type is date.</summary>
        public int? Granularity { get; set; }

        public List<QueryRestrictionModel> Restrictions { get; set; }
    }
}
