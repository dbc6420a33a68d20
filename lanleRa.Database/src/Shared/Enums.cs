/*
 * Database engines; SyntaxHelper parses these names, ignoring case, to pick syntax files.
 */
namespace lanleRa.Database.Shared;

public static class Enums
{
    public enum DatabaseType
    {
        SqlServer,
        MySql,
        PostgreSql,
        MariaDb,
        Oracle,
        CosmosDb,
    }
}
