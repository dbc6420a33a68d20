/*
 * Carries a management report request: the entity and query that select the data, the row and
 * column layout, options for hiding empty rows or columns and for rounding, the result shape, and
 * an upload. Null members are left out when it is serialized. Newtonsoft applies the null-ignore
 * setting on read as well, so an explicit null returnType keeps the Array default.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lanleRa.Microservice.Shared.ManagementReports;
using static lanleRa.Microservice.Shared.ManagementReports.ManagementReportEnums;
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Request
{
    public class ManagementReportRequest : BaseRequest
    {
        [JsonProperty("entity", NullValueHandling = NullValueHandling.Ignore)]
        public string? Entity { get; set; }

        [JsonProperty("query", NullValueHandling = NullValueHandling.Ignore)]
        public Query.QueryModel Query { get; set; }

        [JsonProperty("rows", NullValueHandling = NullValueHandling.Ignore)]
        public List<ManagementReportRow> Rows { get; set; }

        [JsonProperty("columns", NullValueHandling = NullValueHandling.Ignore)]
        public List<ManagementReportColumn> Columns { get; set; }

        /// <summary>
        /// Bool flags are value types, so the null setting has no effect on them; they default to
        /// false when absent.
        /// </summary>
        [JsonProperty("hideEmptyRows", NullValueHandling = NullValueHandling.Ignore)]
        public bool HideEmptyRows { get; set; }

        [JsonProperty("hideEmptyColumns", NullValueHandling = NullValueHandling.Ignore)]
        public bool HideEmptyColumns { get; set; }

        /// <summary>
        /// RoundingMethod falls back to None (0) when it is absent from the JSON.
        /// </summary>
        [JsonProperty("roundingMethod", NullValueHandling = NullValueHandling.Ignore)]
        public ManagementReportRoundingMethod RoundingMethod { get; set; }

        // Default: Array
        [JsonProperty("returnType", NullValueHandling = NullValueHandling.Ignore)]
        public ReturnType? ReturnType { get; set; } = Enums.ReturnType.Array;

        /// <summary>
        /// Upload stays null unless it is supplied, and it is then omitted on output.
        /// </summary>
        [JsonProperty("upload", NullValueHandling = NullValueHandling.Ignore)]
        public UploadFileRequest Upload { get; set; }
    }
}
