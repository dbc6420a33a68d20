/*
 * Returns the SQL script the connector builds for a query request; this controller never calls
 * RunQuery. It uses the same configuration-driven connection settings and Connector setup as the
 * query endpoint. A Connector with no Syntax gets a 400 before any SQL is built. Other failures
 * are reported with the caller's identity and also answered with a 400 carrying the exception
 * message.
 */
using System;
using System.Threading.Tasks;
using Bugsnag;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Database.Shared;
using lanleRa.Database.Shared.Helpers;

namespace lanleRa.SqlServer.Api.Controllers
{
    [Authorize]        
    [ApiController]
    [Route("api/[controller]")]
    public class ScriptController : ControllerBase
    {
        private readonly IConfiguration _config;
        private readonly IClient _bugsnag;
        private readonly IWebHostEnvironment _hostingEnvironment;

        public ScriptController(IConfiguration config, IClient client, IWebHostEnvironment hostingEnvironment)
        {
            _config = config;
            _bugsnag = client;
            _hostingEnvironment = hostingEnvironment;
        }

        [HttpPost]
        public async Task<object> Post(QueryRequest request)
        {         
            try
            {
                // Error reports from this request carry the caller's user id, email and account
                // id.
                _bugsnag.BeforeNotify(
                    report =>
                    {
                        report.Event.User = new Bugsnag.Payload.User()
                        {
                            Id = request.UserId.ToString(),
                            Email = request.UserEmail
                        };
                        report.Event.Metadata.Add("account-id", request.AccountId);
                    }
                );
                
                request.Service = ConnectionHelper.GetServiceSettings(_config);
                request.Credentials = ConnectionHelper.GetCredentialSettings(_config);
                var serverMapPath = _hostingEnvironment.ContentRootPath;
                var connector = new Connector(request.Service, request.Credentials, serverMapPath);

                // The check comes after the settings are read, so a bad stored password fails with
                // its own message before a missing Syntax is reported.
                if (connector.Syntax == null)
                {
                    return new BadRequestObjectResult("Syntax file not found");
                }
                // The connector's own script, with its schema, is the one Query runs.
                var script = connector.GetQuerySql(request, _bugsnag);

                return new OkObjectResult(script);
            }
            catch (Exception ex)
            {
                _bugsnag.Notify(ex);
                return new BadRequestObjectResult(ex.Message);
            }
        }
    }
}
