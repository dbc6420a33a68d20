using Bugsnag;
using lanleRa.DynamicsGp.Shared;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using SqlServer.StandIn;

namespace Backend.Tests;

/// <summary>
/// An in-process SQL Server stand-in holding a GP system database (DYNAMICS, with its company
/// list) and a company database (TWO), and the GP connector built as the example host builds it.
/// Test classes derive from it to add the GP tables and rows their jobs read, through SqlClient.
/// </summary>
public class GpDatabase : IDisposable
{
    private readonly TdsServer _server = new(0, Directory.CreateTempSubdirectory("gp").FullName, "sa", "Secret");

    public GpDatabase()
    {
        _server.Start();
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
    public Dictionary<string, string> Service => new() { ["Server"] = "localhost", ["Port"] = _server.Port.ToString(), ["Database"] = "DYNAMICS", ["Version"] = "18.0.0" };

    public Dictionary<string, string> Credentials => new() { ["Username"] = "sa", ["Password"] = "Secret" };

    /// <summary>Runs a T-SQL batch in the database and returns the first column of every row.</summary>
    public List<object> Run(string database, string sql)
    {
        using var connection = new SqlConnection($"Server=localhost,{_server.Port};Database={database};User ID=sa;Password=Secret;TrustServerCertificate=True");
        connection.Open();
        using var reader = new SqlCommand(sql, connection).ExecuteReader();
        var values = new List<object>();
        do
        {
            while (reader.Read())
            {
                values.Add(reader.GetValue(0));
            }
        } while (reader.NextResult());
        return values;
    }

    public void Dispose() => _server.Dispose();
}
