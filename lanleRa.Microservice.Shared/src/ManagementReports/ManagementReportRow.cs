/*
 * Describes one row of a management report for JSON exchange, alongside ManagementReportColumn.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using static lanleRa.Microservice.Shared.ManagementReports.ManagementReportEnums;

namespace lanleRa.Microservice.Shared.ManagementReports
{
    public class ManagementReportRow
    {
        /// <summary>
        /// RowNumber is excluded from JSON and must be set in code.
        /// </summary>
        [JsonIgnore]
        public int RowNumber { get; set; }

        /// <summary>
        /// No property here sets NullValueHandling, so null values such as FieldName or Parent are
        /// written as explicit JSON nulls, unlike in ManagementReportColumn.
        /// </summary>
        [JsonProperty("type")]
        public ManagementReportRowType Type { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("fieldName")]
        public string? FieldName { get; set; }

        [JsonProperty("fieldValue")]
        public string FieldValue { get; set; }

        [JsonProperty("parent")]
        public int? Parent { get; set; }

        [JsonProperty("summaryRows")]
        public List<int> SummaryRows { get; set; }

        [JsonProperty("calculation")]
        public string? Calculation { get; set; }
    }

}
