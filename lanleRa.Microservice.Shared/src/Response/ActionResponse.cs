/*
 * The result of one record action, with a record id and a data dictionary; ErrorResponse builds an
 * error reply and leaves RecordId and Data null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

public class ActionResponse : BaseResponse
{
    public string RecordId { get; set; }
    public Dictionary<string,object> Data { get; set; }

    public static ActionResponse ErrorResponse(string error, string? description = null)
    {
        return new ActionResponse { Status = "error", Error = error, ErrorDescription = description };
    }
}
