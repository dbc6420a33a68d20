using Bugsnag;
using lanleRa.DynamicsGp.Shared;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

/// <summary>
/// The SQL Server stand-in holding a GP system database (DYNAMICS, with its company
/// list) and a company database (TWO), and the GP connector built as the example host builds it.
/// Test classes derive from it to add the GP tables and rows their jobs read, through SqlClient.
/// </summary>
public class GpDatabase : StandInDatabase
{
    public GpDatabase()
    {
        Run("DYNAMICS", """
            CREATE TABLE SY01500 (CMPANYID smallint, CMPNYNAM char(65), INTERID char(5));
            INSERT INTO SY01500 VALUES (1, 'Fabrikam, Inc.', 'TWO');
            """);
        var services = new ServiceCollection()
            .AddSingleton<IClient>(new Client(new Configuration("BUGSNAG_API_KEY_PLACEHOLDER")))
            .AddTransient<DynamicsGpConnector>()
            .BuildServiceProvider();
        Connector = services.GetRequiredService<DynamicsGpConnector>();
    }

    public DynamicsGpConnector Connector { get; }

    /// <summary>The request's Service: the stand-in's address, the system database and the GP version.</summary>
    public Dictionary<string, string> Service => new() { ["Server"] = "localhost", ["Port"] = Port.ToString(), ["Database"] = "DYNAMICS", ["Version"] = "18.0.0" };

    public Dictionary<string, string> Credentials => new() { ["Username"] = "sa", ["Password"] = "Secret" };
}
