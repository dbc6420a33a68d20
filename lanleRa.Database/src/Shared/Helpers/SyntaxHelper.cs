using System;
using System.IO;
using static lanleRa.Database.Shared.Enums;

namespace lanleRa.Database.Shared.Helpers;

public static class SyntaxHelper
{
    #region Get

    /// <summary>
    /// Reads the syntax file for the given database type from the Syntax folder under the given directory.
    /// </summary>
    public static string? GetSyntax(string type, string directory)
    {
        string? fileName = GetSyntaxFile(type);
        if (!string.IsNullOrWhiteSpace(fileName))
        {
            // A known type whose file is absent under Syntax makes File.ReadAllText throw rather
            // than return null.
            return File.ReadAllText(Path.Combine(directory, "Syntax", fileName));
        }
        return null;
    }

    /// <summary>
    /// Gets the syntax file name for a database type given by name.
    /// </summary>
    private static string? GetSyntaxFile(string type)
    {
        // Matching ignores case, so "mysql" works. Numeric strings also parse: "0" gives
        // SqlServer, while "9" parses but has no file and yields null.
        if (!Enum.TryParse<DatabaseType>(type, ignoreCase: true, out DatabaseType dbType)) return null;
        return GetSyntaxFile(dbType);
    }

    /// <summary>
    /// Gets the syntax file name for the given database type.
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private static string? GetSyntaxFile(DatabaseType type) => type switch
    {
        DatabaseType.SqlServer => "SqlServer.json",
        DatabaseType.MySql => "MySql.json",
        DatabaseType.PostgreSql => "PostgreSql.json",
        DatabaseType.MariaDb => "MariaDb.json",
        DatabaseType.Oracle => "Oracle.json",
        DatabaseType.CosmosDb => "CosmosDb.json",
        _ => null,
    };

    #endregion Get
}
