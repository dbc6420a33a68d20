using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;
using Bugsnag;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Contains methods to assist with validating SQL calculations
/// </summary>
public static class ValidateCalculationHelper
{
    #region IsValid

    /// <summary>
    /// Tests the SQL validity of a script
    /// </summary>
    /// <param name="validate"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static async Task<ValidateResponse> IsValid(ValidateCalculationRequest validate, IClient bugsnag)
    {
        // make sure a request was sent
        if (validate == null) return new ValidateResponse(false, message: "Body is missing");

        // make sure we have credentials
        if (validate.Credentials == null) return new ValidateResponse(false, message: "Credentials are missing");

        // make sure we have service settings
        if (validate.Service == null) return new ValidateResponse(false, message: "Service settings are missing");

        // check for entity
        if (string.IsNullOrWhiteSpace(validate.Entity)) return new ValidateResponse(false, message: "List is required");

        // check for company
        if (string.IsNullOrWhiteSpace(validate.Company)) return new ValidateResponse(false, message: "Company is required");

        // check for script
        if (string.IsNullOrWhiteSpace(validate.Script)) return new ValidateResponse(false, message: "Calculation is blank");

        // get database settings
        await using var db = DatabaseHelper.GetDbConnection(validate.Company, validate.Service, validate.Credentials);

        // pull the version number from the service settings
        var version = validate.Service.ContainsKey("Version") ? validate.Service["Version"] : null;

        // get sql for table(s)
        var tables = QueryHelper.GetTableSql(db, validate.Service["Database"], validate.Company,
            validate.Entity, version, bugsnag);
        // An empty result means no table query could be built for this entity and company, so the
        // server is never contacted.
        if (string.IsNullOrWhiteSpace(tables)) return new ValidateResponse(false, message: "Failed to generate query");

        // define sql
        var sql = $"select top 1 {validate.Script} from {tables}";

        // From here on, any failure, including a failed connection, is returned as an invalid
        // calculation rather than thrown.
        try
        {
            // open the connection
            await db.OpenAsync();

            // create the command
            await using var cmd = db.CreateCommand();

            // compile the SQL on the server without running it
            cmd.CommandText = "sp_describe_first_result_set";
            // The procedure compiles @tsql and returns only the metadata of its first result set,
            // so syntax or column errors surface as exceptions without reading any data.
            cmd.CommandType = CommandType.StoredProcedure;
            var parameter = cmd.CreateParameter();
            parameter.ParameterName = "@tsql";
            // The procedure accepts @tsql only as Unicode text, so String rather than AnsiString.
            parameter.DbType = DbType.String;
            parameter.Value = sql;
            cmd.Parameters.Add(parameter);

            // increase command timeout for long running queries
            cmd.CommandTimeout = 300;

            // describe the query
            await using var _ = await cmd.ExecuteReaderAsync();

            // return that the script is valid
            return new ValidateResponse(true);
        }
        catch (Exception ex)
        {
            // The server's error text goes back to the caller as the validation message.
            return new ValidateResponse(false, message: ex.Message);
        }
    }

    #endregion
}
