using lanleRa.SqlServer.Api;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using System.Net.Http.Headers;
using System.Text;

namespace Backend.Tests;

/// <summary>
/// Starts the gateway in-process from its own folder, as `dotnet run` in 003 does, with its own
/// appsettings.json and Syntax/SqlServer.json.
/// </summary>
public class GatewayFactory : WebApplicationFactory<Program>
{
    public static readonly string Root = FindRoot();
    private readonly string _contentRoot;

    public GatewayFactory() : this(Path.Combine(Root, "lanleRa.SqlServer.Api"))
    {
    }

    /// <summary>Starts the gateway from another folder holding its appsettings.json.</summary>
    internal GatewayFactory(string contentRoot)
    {
        _contentRoot = contentRoot;
    }

    /// <summary>Settings that override appsettings.json.</summary>
    public Dictionary<string, string> Settings { get; } = new();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseContentRoot(_contentRoot);
        builder.ConfigureAppConfiguration((_, config) => config.AddInMemoryCollection(Settings));
    }

    /// <summary>A client that signs in with the Basic credentials of appsettings.json.</summary>
    public HttpClient CreateSignedInClient()
    {
        var client = CreateClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:secret")));
        return client;
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "Backend.sln")))
        {
            dir = dir.Parent;
        }
        return dir.FullName;
    }
}
