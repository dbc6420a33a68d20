/*
 * Groups the enums for row kind, column kind and rounding method, nested in one class so other
 * files can bring them in with using static.
 */
using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.ManagementReports
{
    public class ManagementReportEnums
    {
        /// <summary>
        /// Row and column types are numbered 1 to 3 with no zero member, so a default-initialized
        /// value of 0 matches no named member.
        /// </summary>
        public enum ManagementReportRowType
        {
            [JsonProperty("value")]
            Value = 1,

            [JsonProperty("summary")]
            Summary = 2,

            [JsonProperty("calculation")]
            Calculation = 3
        }

        public enum ManagementReportColumnType
        {
            [JsonProperty("value")]
            Value = 1,

            [JsonProperty("summary")]
            Summary = 2,

            [JsonProperty("calculation")]
            Calculation = 3
        }

        /// <summary>
        /// Rounding starts at None = 0, so an unset RoundingMethod defaults to None.
        /// </summary>
        public enum ManagementReportRoundingMethod
        {
            [JsonProperty("none")]
            None = 0,

            [JsonProperty("removeDecimals")]
            RemoveDecimals = 1,

            [JsonProperty("nearestHundred")]
            NearestHundred = 2,

            [JsonProperty("nearestThousand")]
            NearestThousand = 3,

            [JsonProperty("nearestMillion")]
            NearestMillion = 4
        }
    }

}
