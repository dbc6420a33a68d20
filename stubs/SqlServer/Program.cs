// Stand-in for SQL Server, written for this project's tests and local runs (not a product component).
// Usage: dotnet run --project stubs/SqlServer -- <port> <data folder> [user] [password]
using SqlServer.StandIn;

if (args.Length < 2 || !int.TryParse(args[0], out int port))
{
    Console.Error.WriteLine("usage: SqlServer.StandIn <port> <data folder> [user] [password]");
    return 2;
}
string user = args.Length > 2 ? args[2] : Environment.GetEnvironmentVariable("SQLSTANDIN_USER") ?? "sa";
string password = args.Length > 3 ? args[3] : Environment.GetEnvironmentVariable("SQLSTANDIN_PASSWORD") ?? "StandIn#1";
using var server = new TdsServer(port, args[1], user, password);
server.Start();
Console.WriteLine($"listening on 127.0.0.1:{server.Port}");
var done = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; done.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => done.TrySetResult();
await done.Task;
return 0;
