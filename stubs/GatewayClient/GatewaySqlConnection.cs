// Stand-in for the relay connection of lanleRa.Gateway.Client, written for this project: the relay
// service (reached with a sign-in token) can't be had here, so this DbConnection hands its work to
// a plain SqlConnection. The server and login come from the setting GATEWAY_RELAY_CONNECTION (a
// connection string without a database) or from GATEWAY_RELAY_SERVER, GATEWAY_RELAY_USER and
// GATEWAY_RELAY_PASSWORD; the database is the one given. The token is accepted and not checked.
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Data.SqlClient;

namespace lanleRa.Gateway.Client;

/// <summary>
/// A connection to database through the relay; every call goes to the inner SqlConnection.
/// </summary>
public class GatewaySqlConnection : DbConnection
{
    private readonly SqlConnection _connection;

    public GatewaySqlConnection(string token, string database)
    {
        Token = token;
        _connection = new SqlConnection(GetConnectionString(database));
    }

    /// <summary>
    /// The relay sign-in token (not checked by this stand-in).
    /// </summary>
    public string Token { get; }

    private static string GetConnectionString(string database)
    {
        var setting = Environment.GetEnvironmentVariable("GATEWAY_RELAY_CONNECTION");
        var builder = string.IsNullOrWhiteSpace(setting) ? new SqlConnectionStringBuilder
        {
            DataSource = Environment.GetEnvironmentVariable("GATEWAY_RELAY_SERVER") ?? throw new InvalidOperationException("Set GATEWAY_RELAY_CONNECTION or GATEWAY_RELAY_SERVER to reach the relay's SQL Server."),
            UserID = Environment.GetEnvironmentVariable("GATEWAY_RELAY_USER") ?? string.Empty,
            Password = Environment.GetEnvironmentVariable("GATEWAY_RELAY_PASSWORD") ?? string.Empty,
            TrustServerCertificate = true,
            ConnectTimeout = 30
        } : new SqlConnectionStringBuilder(setting);
        builder.InitialCatalog = database;
        return builder.ConnectionString;
    }

    [AllowNull]
    public override string ConnectionString
    {
        get => _connection.ConnectionString;
        set => _connection.ConnectionString = value;
    }

    public override string Database => _connection.Database;

    public override string DataSource => _connection.DataSource;

    public override string ServerVersion => _connection.ServerVersion;

    public override ConnectionState State => _connection.State;

    public override int ConnectionTimeout => _connection.ConnectionTimeout;

    public override void ChangeDatabase(string databaseName) => _connection.ChangeDatabase(databaseName);

    public override void Open() => _connection.Open();

    public override Task OpenAsync(CancellationToken cancellationToken) => _connection.OpenAsync(cancellationToken);

    public override void Close() => _connection.Close();

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => _connection.BeginTransaction(isolationLevel);

    protected override DbCommand CreateDbCommand() => _connection.CreateCommand();

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _connection.Dispose();
        }

        base.Dispose(disposing);
    }

    public override async ValueTask DisposeAsync()
    {
        await _connection.DisposeAsync();
        await base.DisposeAsync();
    }
}
