/*
 * Common reply fields. Status defaults to "ok", and ErrorResponse returns a reply with Status
 * "error", the given texts and an ErrorNumber that defaults to 0.
 */
using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.Response;

public class BaseResponse
{
    public string Status { get; set; } = "ok";
    public string? Error { get; set; }
    public string? ErrorDescription { get; set; }

    public int ErrorNumber { get; set; }



    public static BaseResponse ErrorResponse(string error, string? description = null, int errorNumber = 0)
    {
        return new BaseResponse { Status = "error", Error = error, ErrorDescription = description, ErrorNumber = errorNumber };
    }
}
