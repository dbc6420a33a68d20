/*
 * Checks connection settings by opening the configured connection and reading the company list
 * from SY01500 in the named database, turning the outcome into a ValidateResponse.
 */
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;
using System.Data.Common;
using System.Data;
using System;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Contains methods to assist with model validations
/// </summary>
public static class ValidateHelper
{
    #region IsValid

    /// <summary>
    /// Tests the validity of a connection
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public static async Task<ValidateResponse> IsValid(ValidateRequest request)
    {
        // The database name defaults to an empty string when the Service settings have no Database
        // key.
        var db = request.Service.ContainsKey("Database") ? request.Service["Database"] : "";
        // The connection is built with no company; the private overload returns null on success or
        // an error text.
        var message = IsValid(DatabaseHelper.GetDbConnection(null, request.Service, request.Credentials), db);
        // A null or blank message means valid, and the message is passed back so failures report
        // their cause.
        return new ValidateResponse(string.IsNullOrWhiteSpace(message), message);
    }

    /// <summary>
    /// Performs a test query against the sy database
    /// </summary>
    /// <param name="db"></param>
    /// <param name="database"></param>
    /// <returns></returns>
    private static string IsValid(DbConnection db, string database)
    {
        try
        {
            // Closing brackets in the database name are doubled to keep it a single bracketed
            // identifier.
            var sql = "select CMPANYID, CMPNYNAM, INTERID from [" + database.Replace("]", "]]") + "]..SY01500";
            if (db.State == ConnectionState.Closed) db.Open();
            using var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 45;
            var records = new DataSet();
            var table = new DataTable();
            using var reader = cmd.ExecuteReader();
            table.Load(reader);
            records.Tables.Add(table);
            db.Close();
            // A query that runs but returns no rows still counts as a failure, with its own
            // message.
            return records == null || records.Tables.Count == 0 || records.Tables[0].Rows.Count == 0 ? "No companies found" : null;
        }
        catch (Exception e)
        {
            // Any failure, including opening the connection, is returned as the exception's
            // message instead of being thrown.
            return e.Message;
        }
    }

    #endregion
}
