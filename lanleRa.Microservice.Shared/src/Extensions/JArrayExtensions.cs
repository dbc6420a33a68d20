using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Extensions;

public static class JArrayExtensions
{
    /// <summary>
    /// The first count items of the array, as a new array.
    /// </summary>
    public static JArray Truncate(this JArray array, int count)
    {
        return new JArray(array.Take(count));
    }
}
