/*
 * Runs a connector action by executing the stored procedure named after the action, with "-create"
 * and "-update" removed from that name. Each request data entry is passed as a string parameter,
 * and two output parameters are added for the procedure's error text and error state. A non-blank
 * error string becomes an "error" response; otherwise an "ok" response is filled by
 * ActionHelper.SetReturnValues. The connection is opened only after the command is built, and it
 * is disposed in the finally block.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions
{
    public class GpBaseAction : ConnectorAction
    {
        /// <summary>
        /// Run the database stored procedure for the action
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public override async Task<ActionResponse> Run(ActionRequest request)
        {
            // Replace removes these texts wherever they occur, not only at the end; for example
            // "taCreateProcessHold-create" becomes "taCreateProcessHold".
            string storedProcedure = this.ActionName.Replace("-create", string.Empty).Replace("-update", string.Empty);
            var conn = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);
            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = storedProcedure;
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Add parameters named after the request data keys
                    foreach (var kv in request.Data)
                    {
                        var p = cmd.CreateParameter();
                        p.ParameterName = kv.Key;
                        // Every value is sent as a string and null becomes an empty string, so
                        // converting to the procedure's declared types is left to the database.
                        p.Value = (object?)kv.Value?.ToString() ?? string.Empty;
                        cmd.Parameters.Add(p);
                    }

                    // Add error output parameters
                    var oErrString = cmd.CreateParameter();
                    oErrString.ParameterName = "oErrString";
                    oErrString.DbType = DbType.String;
                    oErrString.Direction = ParameterDirection.Output;
                    // A string output parameter needs a size so the provider can reserve room for
                    // the returned text; longer text is cut to 255 characters.
                    oErrString.Size = 255;
                    cmd.Parameters.Add(oErrString);

                    var oErrorState = cmd.CreateParameter();
                    oErrorState.ParameterName = "O_iErrorState";
                    oErrorState.DbType = DbType.Int32;
                    oErrorState.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(oErrorState);

                    await conn.OpenAsync();
                    await cmd.ExecuteNonQueryAsync();

                    // Capture return error string if any
                    var returnString = oErrString.Value?.ToString();
                    // Only oErrString decides failure, and whitespace-only text counts as success;
                    // the O_iErrorState value is not read here.
                    if (!string.IsNullOrWhiteSpace(returnString))
                    {
                        return new ActionResponse
                        {
                            Status = "error",
                            ErrorDescription = returnString
                        };
                    }

                    var response = new ActionResponse { Status = "ok" };

                    await ActionHelper.SetReturnValues(response, this, request);

                    return response;
                }
            }
            finally
            {
                // This runs even when opening or executing throws, so the connection is released
                // on every path.
                if (conn != null)
                {
                    await conn.DisposeAsync();
                }
            }
        }

        /// <summary>
        /// Get metadata about the return fields of the action.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public override async Task<List<FieldMetadata>> GetReturnFields(MetadataRequest request)
        {
            return await ActionHelper.GetReturnFields(this, request);
        }
    }
}
