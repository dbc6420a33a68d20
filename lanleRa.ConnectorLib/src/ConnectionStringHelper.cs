using System.Data.Common;
using System.Text;

namespace lanleRa.ConnectorLib;

public static class ConnectionStringHelper
{
    /// <summary>
    /// Quotes a value for a connection string template, so a value holding ';', '=', quotes or
    /// outer spaces stays one value. Every database type here reads the ADO.NET keyword syntax.
    /// </summary>
    public static string EscapeConnectionStringValue(string value, Enum databaseType)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }

        var builder = new StringBuilder();
        DbConnectionStringBuilder.AppendKeyValuePair(builder, "k", value);
        return builder.ToString(2, builder.Length - 2);
    }
}
