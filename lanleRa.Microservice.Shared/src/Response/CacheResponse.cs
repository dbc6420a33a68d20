/*
 * A reply that carries only a file name and does not derive from BaseResponse.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

public class CacheResponse
{

    public string Filename { get; set; }
}
