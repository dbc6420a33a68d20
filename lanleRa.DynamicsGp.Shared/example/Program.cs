using Bugsnag;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace lanleRa.DynamicsGp.Shared.Example;

/// <summary>
/// Does the host's part: builds the connector from a service provider with a Bugsnag client, reads
/// the request as JSON (from the file named by the second argument, or stdin), calls the job named
/// by the first argument and prints the response as JSON.
/// </summary>
public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        var services = new ServiceCollection()
            .AddSingleton<IClient>(new Client(new Configuration("BUGSNAG_API_KEY_PLACEHOLDER")))
            .AddTransient<DynamicsGpConnector>()
            .BuildServiceProvider();
        var connector = services.GetRequiredService<DynamicsGpConnector>();

        var json = args.Length > 1 ? await File.ReadAllTextAsync(args[1]) : await Console.In.ReadToEndAsync();
        T Request<T>() => JsonConvert.DeserializeObject<T>(json)!;
        object response = args.FirstOrDefault()?.ToLowerInvariant() switch
        {
            "validate" => await connector.Validate(Request<ValidateRequest>()),
            "metadata" => await connector.Metadata(Request<MetadataRequest>()),
            "query" => await connector.Query(Request<QueryRequest>()),
            "search" => await connector.Search(Request<SearchRequest>()),
            "count" => await connector.Count(Request<QueryRequest>()),
            "splitquery" => await connector.SplitQuery(Request<SplitQueryRequest>()),
            "validatecalculation" => await connector.ValidateCalculation(Request<ValidateCalculationRequest>()),
            "validatescript" => await connector.ValidateScript(Request<ValidateScriptRequest>()),
            "download" => await connector.Download(Request<DownloadFileRequest>()),
            "action" => await connector.Action(Request<ActionRequest>()),
            _ => "Usage: validate|metadata|query|search|count|splitquery|validatecalculation|validatescript|download|action [request.json]"
        };

        // a host streams a downloaded file; here its content is printed as base64
        if (response is FileContentResponse { Content: { } content } file)
        {
            using var bytes = new MemoryStream();
            await content.CopyToAsync(bytes);
            response = new { file.Status, file.FileName, file.ContentType, Content = Convert.ToBase64String(bytes.ToArray()) };
        }

        Console.WriteLine(response as string ?? JsonConvert.SerializeObject(response, Formatting.Indented));
        return response is string ? 2 : 0;
    }
}
