using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Contains methods to assist with validating SQL scripts
/// </summary>
public static class ValidateScriptHelper
{
    #region IsValid

    /// <summary>
    /// Tests the SQL validity of a script
    /// </summary>
    /// <param name="validate"></param>
    /// <returns></returns>
    public static async Task<ValidateResponse> IsValid(ValidateScriptRequest validate)
    {
        // make sure a request was sent
        if (validate == null) return new ValidateResponse(false, message: "Body is missing");

        // make sure we have credentials
        if (validate.Credentials == null) return new ValidateResponse(false, message: "Credentials are missing");

        // make sure we have service settings
        if (validate.Service == null) return new ValidateResponse(false, message: "Service settings are missing");

        // check for script
        if (string.IsNullOrWhiteSpace(validate.Script)) return new ValidateResponse(false, message: "Script is blank");

        // only allow select statements
        if (!validate.Script.ToLowerInvariant().Trim().StartsWith("select"))
            return new ValidateResponse(false, message: "Only select scripts are supported");

        // don't allow comments
        if (validate.Script.Contains("--") || validate.Script.Contains("/*"))
            return new ValidateResponse(false, message: "Comments are not allowed");

        // don't allow semicolons (potential for malicious code)
        if (validate.Script.Contains(";"))
            return new ValidateResponse(false, message: "Scripts cannot contain semicolons");

        // don't allow specific words
        var disallowedWords = new List<string>
        {
            "drop table", "drop database", "alter table", "create database", "backup database",
            "create table", "truncate table", "truncate database", "dbcc writepage", "delete ", "update ", "insert "
        };
        var normalizedScript = string.Join(" ",
            validate.Script.ToLowerInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
        foreach (var word in disallowedWords)
            if (normalizedScript.Contains(word))
                return new ValidateResponse(false, message: $"Script cannot contain '{word.Trim()}' statements");

        try
        {
            // get database connection
            await using var db = DatabaseHelper.GetDbConnection(validate.Company, validate.Service, validate.Credentials);

            // define query to test select
            var sql = $"select top 1 * from ({validate.Script}) T1";

            // open the connection
            await db.OpenAsync();

            // create the command
            await using var cmd = db.CreateCommand();

            // set the SQL
            cmd.CommandText = sql;

            // increase command timeout for long running queries
            cmd.CommandTimeout = 300;

            // execute the query
            await using var _ = await cmd.ExecuteReaderAsync();

            // return that the script is valid
            return new ValidateResponse(true);
        }
        catch (Exception ex)
        {
            return new ValidateResponse(false, message: ex.Message);
        }
    }

    #endregion
}
