/*
 * Checks that CalculatedFieldHelper.Calculate, for both a JArray and a list of dictionaries, posts
 * the rows and the scripted fields to the address in the CalculatedFieldService environment
 * variable and returns the rows the service sends back. The test expects the access code from
 * CalculatedFieldServiceCode to arrive as a Code query parameter. A local HttpListener serves
 * exactly two requests, one per Calculate call, and fills Len from each row's Name; a wrong code
 * or script answers 500 instead.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using lanleRa.Microservice.Shared.Helpers;
using lanleRa.Microservice.Shared.Query;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend.Tests;

/// <summary>
/// The shared helpers (002) that call the calculation service, against a calculation service on
/// an HttpListener that answers from the rows it receives.
/// </summary>
public class MicroserviceSharedTests
{
    [Fact]
    public async Task Calculate_sends_the_rows_the_scripts_and_the_code_and_returns_the_calculated_rows()
    {
        // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so the
        // HttpListener can take that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        using var service = new HttpListener();
        service.Prefixes.Add($"http://127.0.0.1:{port}/");
        service.Start();
        // The helper reads the address and code from these process-wide variables, so they stay
        // set for the rest of the test run.
        Environment.SetEnvironmentVariable("CalculatedFieldService", $"http://127.0.0.1:{port}/");
        Environment.SetEnvironmentVariable("CalculatedFieldServiceCode", "code");

        // The service computes only with its access code, and only the formula it is sent.
        var answered = Task.Run(async () =>
        {
            // Two iterations match the two Calculate calls below, one request each.
            for (var call = 0; call < 2; call++)
            {
                var context = await service.GetContextAsync();
                using var reader = new StreamReader(context.Request.InputStream);
                var body = JObject.Parse(await reader.ReadToEndAsync());
                string answer;
                try
                {
                    // The lookup ignores case, so the check passes whether the helper sends
                    // Calculations, Script and Data in Pascal or camel case.
                    JToken Get(JToken token, string name) => ((JObject)token).GetValue(name, StringComparison.OrdinalIgnoreCase)!;
                    if (context.Request.QueryString["Code"] != "code" || (string)Get(Get(body, "Calculations")[0]!, "Script") != "len([Name])")
                        throw new InvalidOperationException();
                    var rows = Get(body, "Data").Select(row => (JObject)row).ToList();
                    // For example "abc" gets Len 3 and "de" gets Len 2, the values asserted below.
                    rows.ForEach(row => row["Len"] = ((string)row["Name"]).Length);
                    answer = new JObject { ["Data"] = new JArray(rows) }.ToString();
                }
                catch (Exception)
                {
                    // A 500 with an empty object carries no Len values, so the assertions below
                    // cannot pass on a malformed request.
                    context.Response.StatusCode = 500;
                    answer = "{}";
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        });

        List<QueryFieldModel> fields = [new QueryFieldModel { Name = "Name" }, new QueryFieldModel { Name = "Len", Script = "len([Name])" }];
        var result = await CalculatedFieldHelper.Calculate(JArray.Parse("""[{"Name":"abc"},{"Name":"de"}]"""), fields);
        var dictionaries = await CalculatedFieldHelper.Calculate([new Dictionary<string, object> { ["Name"] = "abc" }], fields);
        // Awaiting the server task confirms both requests were answered and surfaces any exception
        // thrown inside the loop.
        await answered;

        Assert.Equal("""[{"Name":"abc","Len":3},{"Name":"de","Len":2}]""", result.ToString(Formatting.None));
        // Newtonsoft reads JSON integers as long, so the dictionary overload yields 3L rather than
        // an int.
        Assert.Equal(3L, dictionaries.Single()["Len"]);
    }
}
