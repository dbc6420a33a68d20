using Microsoft.Data.SqlClient;
using SqlServer.StandIn;

namespace Backend.Tests;

/// <summary>
/// An in-process SQL Server stand-in on a free port with the login sa / Secret, in a scratch data
/// folder; the test databases derive from it and create their tables and rows through SqlClient.
/// </summary>
public abstract class StandInDatabase : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("sql").FullName;
    private readonly TdsServer _server;

    protected StandInDatabase()
    {
        _server = new TdsServer(0, _folder, "sa", "Secret");
        _server.Start();
    }

    public int Port => _server.Port;

    public SqlConnection Connect(string database) =>
        new($"Server=localhost,{Port};Database={database};User ID=sa;Password=Secret;TrustServerCertificate=True");

    /// <summary>Runs a T-SQL batch in the database and returns the first column of every row.</summary>
    public List<object> Run(string database, string sql)
    {
        using var connection = Connect(database);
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

    public void Dispose()
    {
        _server.Dispose();
        SqlConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }
}
