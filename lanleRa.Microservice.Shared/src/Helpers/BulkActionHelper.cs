/*
 * Turns per-record results, given as JSON objects, into a BulkActionResponse. An object whose
 * Status is "ok" adds its RecordId to Successes, and one whose Status is "error" is added whole to
 * Errors. The list overload passes each item to the single-value overload in order.
 */
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Helpers
{
    public static class BulkActionHelper
    {
        public static void UpdateBulkActionResponse(BulkActionResponse response, object value)
        {
            // Values that are not JObjects are skipped, and so are statuses other than the two
            // matched. The string match is exact and case-sensitive.
            if (value is JObject obj)
            {
                switch (obj["Status"].ToString())
                {
                    case "ok":
                        var rs = obj.ToObject<ActionResponse>();
                        response.Successes.Add(rs.RecordId);
                        break;
                    case "error":
                        var er = obj.ToObject<ActionErrorResponse>();
                        response.Errors.Add(er);
                        break;
                }
            }
        }

        public static void UpdateBulkActionResponse(BulkActionResponse response, IEnumerable<object> values)
        {
            foreach (var item in values)
            {
                UpdateBulkActionResponse(response, item);
            }
        }
    }
}
