using lanleRa.DynamicsSL.Shared.Helpers;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json;

namespace lanleRa.DynamicsSL.Shared.Example;

/// <summary>
/// Does the host's part: reads a metadata or search request as JSON (from the file named by the
/// second argument, or stdin), validates it, calls the helper and prints the response as JSON.
/// </summary>
public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        if (args.Length < 1 || args[0] is not ("metadata" or "search"))
        {
            Console.Error.WriteLine("Usage: metadata|search [request.json]   (the request is read from stdin without a file)");
            return 2;
        }

        var json = args.Length > 1 ? await File.ReadAllTextAsync(args[1]) : await Console.In.ReadToEndAsync();
        object? response;
        try
        {
            if (args[0] == "metadata")
            {
                var request = JsonConvert.DeserializeObject<MetadataRequest>(json)!;
                response = MetadataHelper.ValidateRequest(request, out var message)
                    ? await MetadataHelper.GetMetadata(Path.Combine(AppContext.BaseDirectory, "Metadata"), request)
                    : new ErrorResponse { Error = message };
            }
            else
            {
                var request = JsonConvert.DeserializeObject<SearchRequest>(json)!;
                response = SearchHelper.ValidateRequest(request, out var message)
                    ? await SearchHelper.GetData(request)
                    : new ErrorResponse { Error = message };
            }
        }
        catch (Exception exception)
        {
            // A host reports what the helpers throw (such as a company without its database part).
            response = new ErrorResponse { Error = exception.Message };
        }

        Console.WriteLine(JsonConvert.SerializeObject(response, Formatting.Indented));
        return response is BaseResponse { Status: "error" } ? 1 : 0;
    }
}
