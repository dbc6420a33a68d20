/*
 * Static helpers for reading SQL Server metadata through ADO.NET. They build a connection from
 * service settings and credentials, list tables and views from sysobjects, and describe an
 * object's columns. GetTableFields reads column names and type ids from sys.columns and resolves
 * the schema-qualified quoted name. It can then drop columns holding only blank values, running
 * one TOP 1 probe query per column. The metadata methods run their queries through GetDataSet or
 * GetSingleValue. Both open a closed connection, and GetDataSet closes it again after filling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using lanleRa.DynamicsSL.Shared.Models;
using Microsoft.Data.SqlClient;

namespace lanleRa.DynamicsSL.Shared.Helpers;

/// <summary>
/// Generic database helper methods.
/// </summary>
public static class DatabaseHelper
{
    /// <summary>
    /// The database is the part before the first colon of the identity, e.g. "APPDB:0010" connects
    /// to APPDB; a blank company uses the service's Database entry. Server, Username and Password
    /// must be present or the indexer throws; Port is optional. 600 becomes the connection timeout.
    /// </summary>
    public static SqlConnection GetSqlConnection(
        string? company,
        Dictionary<string, string> service,
        Dictionary<string, string> credentials)
    {
        service.TryGetValue("Port", out var port);
        var database = string.IsNullOrWhiteSpace(company)
            ? service["Database"]
            : company.Split(':', 2)[0];
        return new(GetConnectionString(
            service["Server"],
            port,
            database,
            credentials["Username"],
            credentials["Password"],
            600));
    }

    /// <summary>
    /// Quotes a value as a SQL string literal with single quotes doubled; null or empty becomes ''.
    /// </summary>
    public static string FormatString(string value) =>
        string.IsNullOrEmpty(value) ? "''" : "'" + value.Replace("'", "''") + "'";

    /// <summary>
    /// A null includeViews is treated like true, so only an explicit false limits the list to user
    /// tables. With removeEmpty, each name costs one more probe query.
    /// </summary>
    public static List<string> GetTables(
        SqlConnection db,
        bool removeEmpty,
        bool? includeViews)
    {
        var sql = includeViews == false
            ? "select name from sysobjects where xtype = 'U'"
            : "select name from sysobjects where xtype in ('U', 'V')";
        var data = GetDataSet(db, sql);

        var tables = data.Tables[0].Rows
            .Cast<DataRow>()
            .Select(table => table["name"]?.ToString() ?? string.Empty)
            .ToList();
        return removeEmpty ? tables.Where(table => TableHasRecords(db, table)).ToList() : tables;
    }

    public static List<string> GetViews(SqlConnection db, bool removeEmpty)
    {
        var data = GetDataSet(db, "select name from sysobjects where xtype = 'V'");

        var views = data.Tables[0].Rows
            .Cast<DataRow>()
            .Select(table => table["name"]?.ToString() ?? string.Empty)
            .ToList();
        return removeEmpty ? views.Where(table => TableHasRecords(db, table)).ToList() : views;
    }

    /// <summary>
    /// Opens a connection for the company's database and maps each kept column to metadata. The
    /// column name is passed twice, followed by its mapped type and false.
    /// </summary>
    public static lanleRa.Microservice.Shared.Response.FieldMetadataResponse GetTableFields(
        Dictionary<string, string> service,
        Dictionary<string, string> credentials,
        string? company,
        string tableName,
        bool removeBlankStrings,
        bool removeBlankDates,
        bool removeBlankNumbers)
    {
        var fields = GetTableFields(
            GetSqlConnection(company, service, credentials),
            company,
            tableName,
            removeBlankStrings,
            removeBlankDates,
            removeBlankNumbers);
        var metadata = new List<lanleRa.Microservice.Shared.Response.FieldMetadata>();
        foreach (var field in fields)
        {
            var item = new lanleRa.Microservice.Shared.Response.FieldMetadata(
                field.Name,
                field.Name,
                GetFieldType(field.Type),
                false);
            metadata.Add(item);
        }

        return new lanleRa.Microservice.Shared.Response.FieldMetadataResponse { Fields = metadata };
    }

    /// <summary>
    /// Maps a SQL Server system_type_id to a field type; any id not listed becomes String.
    /// </summary>
    private static lanleRa.Microservice.Shared.Enums.FieldType GetFieldType(int type)
    {
        return type switch
        {
            40 or 42 or 43 or 58 or 61 => lanleRa.Microservice.Shared.Enums.FieldType.DateTime,
            41 => lanleRa.Microservice.Shared.Enums.FieldType.DateOnly,
            35 or 99 => lanleRa.Microservice.Shared.Enums.FieldType.Varchar,
            48 or 104 or 165 or 173 => lanleRa.Microservice.Shared.Enums.FieldType.Int,
            52 or 56 or 127 => lanleRa.Microservice.Shared.Enums.FieldType.Long,
            59 or 60 or 62 or 106 or 108 or 122 => lanleRa.Microservice.Shared.Enums.FieldType.Numeric,
            _ => lanleRa.Microservice.Shared.Enums.FieldType.String,
        };
    }

    #region Fields

    /// <summary>
    /// Columns come back in column_id order. An unknown object yields no rows, and a null quoted
    /// name also yields an empty list.
    /// </summary>
    private static List<DatabaseField> GetTableFields(
        SqlConnection db,
        string? company,
        string table,
        bool removeBlankStrings,
        bool removeBlankDates,
        bool removeBlankNumbers)
    {
        var sql = "select name, system_type_id from sys.columns where object_id = OBJECT_ID(" + FormatString(table) + ") order by column_id";
        var data = GetDataSet(db, sql);
        if (!(data?.Tables.Count > 0 && data.Tables[0].Rows.Count > 0))
        {
            return [];
        }

        var objectName = GetQuotedObjectName(db, table);
        return objectName != null
            ? GetTableFields(db, data, objectName, removeBlankStrings, removeBlankDates, removeBlankNumbers)
            : [];
    }

    /// <summary>
    /// Produces a schema-qualified bracketed name such as [dbo].[GLTran], which the blank-value
    /// probes insert into their SQL unchanged. A DBNull from a missing object or a null from a
    /// failed query both become null through the as-cast.
    /// </summary>
    private static string? GetQuotedObjectName(SqlConnection db, string table)
    {
        var id = "OBJECT_ID(" + FormatString(table) + ")";
        var sql = "select quotename(object_schema_name(" + id + ")) + '.' + quotename(object_name(" + id + "))";
        return GetSingleValue(db, sql) as string;
    }

    private static List<DatabaseField> GetTableFields(
        SqlConnection db,
        DataSet data,
        string table,
        bool removeBlankStrings,
        bool removeBlankDates,
        bool removeBlankNumbers)
    {
        var fields = new List<DatabaseField>();
        foreach (DataRow row in data.Tables[0].Rows)
        {
            var name = row["name"]?.ToString() ?? string.Empty;
            var type = Convert.ToInt32(row["system_type_id"]);
            if (IncludeTableField(db, table, name, type, removeBlankStrings, removeBlankDates, removeBlankNumbers))
            {
                fields.Add(new DatabaseField { Name = name, Type = type });
            }
        }

        return fields;
    }

    private static bool IncludeTableField(
        SqlConnection db,
        string table,
        string field,
        int type,
        bool removeBlankStrings,
        bool removeBlankDates,
        bool removeBlankNumbers)
    {
        // A column named exactly tstamp is dropped before any blank filtering.
        if (field == "tstamp")
        {
            return false;
        }

        // With all three filters off, no probe query runs for the column.
        if (!removeBlankStrings && !removeBlankDates && !removeBlankNumbers)
        {
            return true;
        }

        var fieldType = GetFieldType(type);
        // Date, number and string types are checked; other types (DateOnly) are always kept.
        return fieldType switch
        {
            lanleRa.Microservice.Shared.Enums.FieldType.DateTime => !removeBlankDates || HasNonEmptyDates(db, table, field),
            lanleRa.Microservice.Shared.Enums.FieldType.Numeric or lanleRa.Microservice.Shared.Enums.FieldType.Int or lanleRa.Microservice.Shared.Enums.FieldType.Long => !removeBlankNumbers || HasNonEmptyNumbers(db, table, field),
            lanleRa.Microservice.Shared.Enums.FieldType.String => !removeBlankStrings || HasNonEmptyStrings(db, table, field),
            lanleRa.Microservice.Shared.Enums.FieldType.Varchar => !removeBlankStrings || HasNonEmptyStrings(db, table, field),
            _ => true,
        };
    }

    /// <summary>
    /// Unlike GetTableFields, this query has no ORDER BY and filters no columns.
    /// </summary>
    public static List<string> GetTableFieldNames(SqlConnection db, string table)
    {
        var sql = "select name from sys.columns where object_id = OBJECT_ID(" + FormatString(table) + ")";
        var data = GetDataSet(db, sql);
        var fields = new List<string>();
        if (data?.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
        {
            fields.AddRange(data.Tables[0].Rows.Cast<DataRow>().Select(row => row[0]?.ToString() ?? string.Empty));
        }

        return fields;
    }

    #endregion

    #region Tables

    public static bool TableExists(SqlConnection db, string name)
    {
        return ObjectExists(db, name, "U");
    }

    #endregion

    #region Other Objects

    /// <summary>
    /// xtype is the sysobjects type code; TableExists passes U for user tables.
    /// </summary>
    private static bool ObjectExists(SqlConnection db, string name, string type)
    {
        var sql = $"select * from sysobjects where xtype = {FormatString(type)} and name = {FormatString(name)}";
        var data = GetDataSet(db, sql);
        return data?.Tables.Count > 0 && data.Tables[0].Rows.Count > 0;
    }

    #endregion

    #region Records

    /// <summary>
    /// Runs the caller's SQL unchanged and reports whether its first result set has any row.
    /// </summary>
    public static bool RecordExists(SqlConnection db, string sql)
    {
        var data = GetDataSet(db, sql);
        if (data == null || data.Tables.Count == 0)
        {
            return false;
        }

        return data.Tables[0].Rows.Count > 0;
    }

    /// <summary>
    /// Counting over a TOP 1 subquery returns 0 or 1, so at most one row is read. A failed query
    /// returns null, which Convert.ToInt32 turns into 0, so the table counts as empty.
    /// </summary>
    private static bool TableHasRecords(SqlConnection db, string table)
    {
        var sql = "select count(*) from (select top 1 * from " + CompanyQueryScope.Identifier(table) + ") A";
        return Convert.ToInt32(GetSingleValue(db, sql)) > 0;
    }

    private static bool HasNonEmptyStrings(SqlConnection db, string table, string field)
    {
        // table is the already quoted name from GetQuotedObjectName. Trimming makes an all-space
        // value count as blank, and NULLs never satisfy != and are blank too.
        var sql = $"select count(*) from (select top 1 * from {table} where trim({CompanyQueryScope.Identifier(field)}) != '') A";
        return Convert.ToInt32(GetSingleValue(db, sql)) > 0;
    }

    private static bool HasNonEmptyDates(SqlConnection db, string table, string field)
    {
        // A value equal to the fixed date in the query, or NULL, counts as blank.
        var sql = $"select count(*) from (select top 1 * from {table} where {CompanyQueryScope.Identifier(field)} != '1900-01-01') A";
        return Convert.ToInt32(GetSingleValue(db, sql)) > 0;
    }

    private static bool HasNonEmptyNumbers(SqlConnection db, string table, string field)
    {
        // Zero and NULL count as blank; a column whose probe fails is treated the same as an
        // all-blank one.
        var sql = $"select count(*) from (select top 1 * from {table} where {CompanyQueryScope.Identifier(field)} != 0) A";
        return Convert.ToInt32(GetSingleValue(db, sql)) > 0;
    }

    #endregion

    #region Execute SQL

    /// <summary>
    /// A failed read throws, so callers report the error instead of an empty result.
    /// </summary>
    public static DataSet GetDataSet(SqlConnection db, string sql)
    {
        // The connection is closed after filling even when it arrived open, so later calls depend
        // on the reopen check here and in GetSingleValue. The command timeout is 1000 seconds.
        if (db.State == ConnectionState.Closed)
        {
            db.Open();
        }

        using var adapter = new SqlDataAdapter(sql, db);
        adapter.SelectCommand.CommandTimeout = 1000;
        var data = new DataSet();
        adapter.Fill(data);
        db.Close();
        return data;
    }

    /// <summary>
    /// Returns the first column of the first row, or null on any exception, including a failed
    /// open. The connection is left open afterwards.
    /// </summary>
    public static object? GetSingleValue(SqlConnection db, string sql)
    {
        try
        {
            if (db.State == ConnectionState.Closed)
            {
                db.Open();
            }

            using var command = new SqlCommand(sql, db);
            return command.ExecuteScalar();
        }
        catch (Exception)
        {
            // Suppress
        }

        return null;
    }
    #endregion

    #region Connection String

    private static string GetConnectionString(
        string server,
        string? port,
        string database,
        string username,
        string password,
        int timeout)
    {
        var isIpAddress = IsServerIpAddress(server);
        if (!string.IsNullOrWhiteSpace(port))
        {
            server = server + "," + port;
        }

        return isIpAddress
            ? $"Data Source={server};Initial Catalog={database};User ID={username};Password={password};Connection Timeout={timeout};TrustServerCertificate=True"
            : $"Server={server};Database={database};User ID={username};Password={password};Connection Timeout={timeout};TrustServerCertificate=True";
    }

    private static bool IsServerIpAddress(string server)
    {
        return IPAddress.TryParse(server, out _);
    }

    #endregion
}
