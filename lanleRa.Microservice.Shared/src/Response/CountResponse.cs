/*
 * A base reply carrying a 64-bit count. The parameterless constructor and ErrorResponse both leave
 * Count at 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

public class CountResponse : BaseResponse
{
    public CountResponse()
        : base()
    {
    }

    public CountResponse(long count)
        : base()
    {
        Count = count;
    }

    public long Count { get; set; }

    public static CountResponse ErrorResponse(string error, string? description = null)
    {
        return new CountResponse { Status = "error", Error = error, ErrorDescription = description };
    }
}
