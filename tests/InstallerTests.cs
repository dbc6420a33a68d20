/*
 * Runs the installer's example program twice to write gateway settings into scratch folders, once
 * with an empty AUTH_TOKEN and once with a token. It then starts the gateway on each folder and
 * checks which sign-in it accepts. It also checks that the stored password decrypts back to the
 * value given. The GatewayDatabase fixture supplies the server port that the settings point at.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using lanleRa.SqlServer.Api;
using Newtonsoft.Json.Linq;

namespace Backend.Tests;

public class InstallerTests : IClassFixture<GatewayDatabase>
{
    private readonly GatewayDatabase _database;

    public InstallerTests(GatewayDatabase database)
    {
        _database = database;
    }

    [Fact]
    public async Task TheExampleWritesSettingsThatChooseTheSchemeAndDecryptInTheGateway()
    {
        // With an empty AUTH_TOKEN, the client from CreateSignedInClient is accepted and Validate
        // reports valid.
        var basic = Install("AUTH_TOKEN=", "GP_PASSWORD=Secret");
        using (var gateway = new GatewayFactory(basic))
        {
            var response = await gateway.CreateSignedInClient().PostAsJsonAsync("/api/Validate", new { });
            Assert.Equal("valid", (string)JObject.Parse(await response.Content.ReadAsStringAsync())["status"]);
        }

        // This password holds ';' and '=', which connection strings treat as separators, and the
        // decrypt check below confirms it is stored whole.
        var token = Install("AUTH_TOKEN=tok123", "GP_PASSWORD=p;w=d");
        using (var gateway = new GatewayFactory(token))
        {
            var withToken = gateway.CreateClient();
            withToken.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "tok123");
            Assert.Equal(HttpStatusCode.OK, (await withToken.PostAsJsonAsync("/api/Validate", new { })).StatusCode);
            // Once a token is set, the other sign-in is refused with 401 while the bearer token
            // passes.
            Assert.Equal(HttpStatusCode.Unauthorized, (await gateway.CreateSignedInClient().PostAsJsonAsync("/api/Validate", new { })).StatusCode);
        }

        var settings = JObject.Parse(File.ReadAllText(Path.Combine(token, "appsettings.json")));
        Assert.Equal("p;w=d", EncryptionHelper.Decrypt((string)settings["Connection"]["Password"]));
    }

    /// <summary>Runs the installer's example under Mono into a scratch copy of the gateway's folder.</summary>
    private string Install(string token, string password)
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(folder, "Syntax"));
        // Only SqlServer.json is copied, placed under Syntax inside the folder, so the gateway
        // started on this folder finds it there.
        File.Copy(Path.Combine(GatewayFactory.Root, "lanleRa.SqlServer.Api", "Syntax", "SqlServer.json"), Path.Combine(folder, "Syntax", "SqlServer.json"));
        var example = Path.Combine(GatewayFactory.Root, "GatewayInstaller", "example", "bin", "Debug", "net48", "GatewayInstaller.Example.exe");
        var start = new ProcessStartInfo("mono") { RedirectStandardError = true };
        // Each argument is KEY=value; ArgumentList passes each one as a separate argument without
        // shell quoting, so the ';' in the password arrives intact.
        foreach (var argument in new[] { example, "APP_SETTINGS=" + Path.Combine(folder, "appsettings.json"), "AUTH_BASIC_USERNAME=admin", "AUTH_BASIC_PASSWORD=secret", token, $"GP_SERVER=localhost,{_database.Port}", "GP_DATABASE=GPDB", "GP_USERNAME=sa", password })
        {
            start.ArgumentList.Add(argument);
        }
        using var process = Process.Start(start);
        // Standard error is read to the end before WaitForExit, so a full pipe can't stall the
        // child; on a non-zero exit the text becomes the assertion message.
        var error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        Assert.True(process.ExitCode == 0, error);
        return folder;
    }
}
