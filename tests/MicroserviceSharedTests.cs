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
    public async Task Calculate_sends_the_rows_of_a_JArray_and_returns_the_calculated_rows()
    {
        // Port 0 lets the OS pick a free port. The listener is stopped at once so HttpListener can
        // bind the same port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        using var service = new HttpListener();
        service.Prefixes.Add($"http://127.0.0.1:{port}/");
        service.Start();
        // These variables are process-wide, so the service address stays set for any later test in
        // this process.
        Environment.SetEnvironmentVariable("CalculatedFieldService", $"http://127.0.0.1:{port}/");
        Environment.SetEnvironmentVariable("CalculatedFieldServiceCode", "code");

        // Serves exactly one request, so the helper must make a single call for the whole array.
        var answered = Task.Run(async () =>
        {
            var context = await service.GetContextAsync();
            using var reader = new StreamReader(context.Request.InputStream);
            var body = JObject.Parse(await reader.ReadToEndAsync());
            string answer;
            try
            {
                // "Data" is matched in any case, so the test does not depend on how the request
                // body's property names are cased.
                var rows = body.GetValue("Data", StringComparison.OrdinalIgnoreCase)!.Select(row => (JObject)row).ToList();
                rows.ForEach(row => row["Len"] = ((string)row["Name"]).Length);
                answer = new JObject { ["Data"] = new JArray(rows) }.ToString();
            }
            catch (Exception)
            {
                context.Response.StatusCode = 500;
                answer = "{}";
            }
            var bytes = Encoding.UTF8.GetBytes(answer);
            await context.Response.OutputStream.WriteAsync(bytes);
            context.Response.Close();
        });

        var result = await CalculatedFieldHelper.Calculate(JArray.Parse("""[{"Name":"abc"},{"Name":"de"}]"""),
            [new QueryFieldModel { Name = "Name" }, new QueryFieldModel { Name = "Len", Script = "len([Name])" }]);
        // Awaiting here surfaces any exception thrown inside the listener task.
        await answered;

        // Len is computed on the service side: "abc" gives 3 and "de" gives 2, in the original row
        // order.
        Assert.Equal("""[{"Name":"abc","Len":3},{"Name":"de","Len":2}]""", result.ToString(Formatting.None));
    }
}
