/*
 * Reports how many telemetry items an export accepted, with two factories that build a response
 * marked "error".
 */
namespace lanleRa.Microservice.Shared.Response
{
    public class ExportTelemetryResponse : BaseResponse
    {
        public int AcceptedCount { get; set; }

        #region ErrorResponse
        /// <summary>
        /// ErrorNumber is not set here; the overload below carries one.
        /// </summary>
        public static ExportTelemetryResponse ErrorResponse(string error, string description = null) {
            return new ExportTelemetryResponse() { Status = "error", Error = error, ErrorDescription = description };
        }

        public static ExportTelemetryResponse ErrorResponse(int errorNumber, string error, string description = null)
        {
            return new ExportTelemetryResponse() { Status = "error", Error = error, ErrorDescription = description, ErrorNumber = errorNumber };
        }
        #endregion
    }
}
