/*
 * Turns an entity name and an optional "database:company" identity into the SQL object to query
 * and the column that holds the company ID. Resolve takes one of two paths. Names prefixed
 * "table-" are physical objects: their company column is looked up in the system database's
 * QVCatalog, then checked against or discovered from the object's own columns. Any other name is a
 * catalogue list, and its SQL view and company column come from its single QVCatalog row.
 * Identifier and Literal quote values for SQL text, and CompanyId splits the identity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using lanleRa.DynamicsSL.Shared.Models;
using lanleRa.Microservice.Shared.Request;
using Microsoft.Data.SqlClient;

namespace lanleRa.DynamicsSL.Shared.Helpers;

public static class CompanyQueryScope
{
    /// <summary>
    /// Wraps the value in square brackets and doubles any closing bracket, e.g. "a]b" becomes
    /// "[a]]b]", so the whole value is read as one identifier.
    /// </summary>
    public static string Identifier(string value) => "[" + value.Replace("]", "]]") + "]";
    /// <summary>
    /// Builds a Unicode string literal with single quotes doubled, e.g. it's becomes N'it''s'.
    /// </summary>
    public static string Literal(string value) => "N'" + value.Replace("'", "''") + "'";
    public static string? CompanyId(string? company)
    {
        // Splits on the first colon only, so "DB:A:B" gives company "A:B". Null, empty or
        // colon-free input yields null without error; a colon with a blank side throws.
        var parts = (company ?? "").Split(':', 2);
        if (parts.Length == 2 && (string.IsNullOrWhiteSpace(parts[0]) || string.IsNullOrWhiteSpace(parts[1])))
            throw new InvalidOperationException("SL company identity must contain both database and company ID.");
        return parts.Length == 2 ? parts[1] : null;
    }

    /// <summary>
    /// Returns the actual SQL view plus its actual company column. The catalogue may define aliases, but
    /// filtering must never use that alias against a different SQL view.
    /// </summary>
    public static TableSettings Resolve(SqlConnection connection, string systemDatabase, string entity, string? identity)
    {
        var request = new QueryRequest { Company = identity, Entity = entity, Service = new() { ["Database"] = systemDatabase } };
        var requestedCompany = CompanyId(identity);
        var isPhysical = request.Entity.StartsWith("table-", StringComparison.OrdinalIgnoreCase);
        // Only a connection found closed is opened here, and the finally block closes only that
        // one, leaving a caller's open connection as it was.
        var opened = connection.State == ConnectionState.Closed;
        if (opened) connection.Open();
        try
        {
            string sqlView;
            string? companyColumn;
            if (isPhysical)
            {
                // Strips the six-character "table-" prefix, e.g. "table-GLTran" gives "GLTran".
                sqlView = request.Entity[6..];
                companyColumn = null;
                // With no company in the identity nothing is filtered, so no catalogue or schema
                // query runs and the company column stays null.
                if (requestedCompany != null)
                {
                    // The trimmed SQLView is compared with the bare, dbo-qualified, bracketed and
                    // dbo-bracketed spellings, so any of those stored forms matches the same
                    // object.
                    using var catalogCommand = new SqlCommand(
                        "SELECT CompanyColumn FROM " + Identifier(request.Service["Database"]) + ".dbo.QVCatalog WHERE LTRIM(RTRIM(SQLView)) IN (@table, @qualified, @quoted, @qualifiedQuoted)",
                        connection);
                    catalogCommand.Parameters.AddWithValue("@table", sqlView);
                    catalogCommand.Parameters.AddWithValue("@qualified", "dbo." + sqlView);
                    catalogCommand.Parameters.AddWithValue("@quoted", Identifier(sqlView));
                    catalogCommand.Parameters.AddWithValue("@qualifiedQuoted", "[dbo]." + Identifier(sqlView));
                    var catalogColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    using (var catalogReader = catalogCommand.ExecuteReader())
                        while (catalogReader.Read())
                            if (!catalogReader.IsDBNull(0) && !string.IsNullOrWhiteSpace(catalogReader.GetString(0))) catalogColumns.Add(catalogReader.GetString(0).Trim());
                    // Rows naming the same column in any letter case collapse into one set entry;
                    // only differing names count as a conflict.
                    if (catalogColumns.Count > 1) throw new InvalidOperationException($"SL object '{sqlView}' has conflicting company columns in QVCatalog.");
                    companyColumn = catalogColumns.SingleOrDefault();
                    // TOP (0) returns no rows but still exposes the column names, used to confirm
                    // the catalogue column or find one.
                    using var schemaCommand = new SqlCommand("SELECT TOP (0) * FROM " + Identifier(sqlView), connection);
                    using var schemaReader = schemaCommand.ExecuteReader();
                    var fields = Enumerable.Range(0, schemaReader.FieldCount).Select(schemaReader.GetName).ToArray();
                    if (companyColumn != null && !fields.Contains(companyColumn, StringComparer.OrdinalIgnoreCase))
                        throw new InvalidOperationException($"SL object '{sqlView}' does not expose catalog company column '{companyColumn}'.");
                    // Without a catalogue column, a column named CpnyID or CmpnyID is used;
                    // neither leaves the column null, both throws.
                    if (companyColumn == null)
                    {
                        var discovered = fields.Where(name => name.Equals("CpnyID", StringComparison.OrdinalIgnoreCase) || name.Equals("CmpnyID", StringComparison.OrdinalIgnoreCase)).ToArray();
                        if (discovered.Length > 1) throw new InvalidOperationException($"SL object '{sqlView}' has ambiguous company columns.");
                        companyColumn = discovered.SingleOrDefault();
                    }
                }
                // The physical name is returned bracketed, while a catalogue view below is
                // returned as stored, only trimmed.
                sqlView = Identifier(sqlView);
            }
            else
            {
                using var command = new SqlCommand(
                    "SELECT SQLView, CompanyColumn FROM " + Identifier(request.Service["Database"]) + ".dbo.QVCatalog WHERE QueryViewName = @entity", connection);
                command.Parameters.AddWithValue("@entity", request.Entity);
                using var reader = command.ExecuteReader();
                // Requires a first row with a non-blank SQLView; after reading it, a second row is
                // checked for and throws.
                if (!reader.Read() || reader.IsDBNull(0) || string.IsNullOrWhiteSpace(reader.GetString(0)))
                    throw new InvalidOperationException($"SL list '{request.Entity}' has no valid SQL view in QVCatalog.");
                sqlView = reader.GetString(0).Trim();
                companyColumn = reader.IsDBNull(1) ? null : reader.GetString(1).Trim();
                if (reader.Read()) throw new InvalidOperationException($"SL list '{request.Entity}' has multiple QVCatalog mappings.");
            }
            return new TableSettings { SqlView = sqlView, CompanyColumn = companyColumn };
        }
        finally { if (opened) connection.Close(); }
    }
}
