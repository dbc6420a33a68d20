/*
 * Describes one column of a management report for JSON exchange. Properties that are null are left
 * out when it is serialized.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using static lanleRa.Microservice.Shared.ManagementReports.ManagementReportEnums;

namespace lanleRa.Microservice.Shared.ManagementReports
{
    public class ManagementReportColumn
    {
        /// <summary>
        /// ColumnNumber is never read from or written to the JSON, so code must set it after the
        /// column is deserialized.
        /// </summary>
        [JsonIgnore]
        public int ColumnNumber { get; set; }

        /// <summary>
        /// Type is a non-nullable enum, so it is always written; the null-ignore setting only
        /// affects reference-typed and nullable properties here.
        /// </summary>
        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public ManagementReportColumnType Type { get; set; }

        [JsonProperty("label", NullValueHandling = NullValueHandling.Ignore)]
        public string Label { get; set; }

        [JsonProperty("valueField", NullValueHandling = NullValueHandling.Ignore)]
        public string? ValueField { get; set; }

        [JsonProperty("categoryField", NullValueHandling = NullValueHandling.Ignore)]
        public string CategoryField { get; set; }

        [JsonProperty("categoryValue", NullValueHandling = NullValueHandling.Ignore)]
        public string CategoryValue { get; set; }

        /// <summary>
        /// Nothing in this class checks SummaryColumns or Calculation against Type; they are
        /// carried as plain data.
        /// </summary>
        [JsonProperty("summaryColumns", NullValueHandling = NullValueHandling.Ignore)]
        public List<int> SummaryColumns { get; set; }

        [JsonProperty("calculation", NullValueHandling = NullValueHandling.Ignore)]
        public string? Calculation { get; set; }
    }
}
