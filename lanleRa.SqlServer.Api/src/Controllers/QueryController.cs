/*
 * Runs a query against the configured SQL Server through a Connector and returns every row in one
 * JSON envelope. Connection settings come from configuration rather than the request. Error
 * reports carry the caller's identity, and any exception yields a 400 with its message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bugsnag;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;
using Newtonsoft.Json.Linq;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Database.Shared;

namespace lanleRa.SqlServer.Api.Controllers
{
    [Authorize]            
    [ApiController]
    [Route("api/[controller]")]
    public class QueryController : ControllerBase
    {
        private readonly IConfiguration _config;
        private readonly IClient _bugsnag;
        private readonly IWebHostEnvironment _hostingEnvironment;

        public QueryController(IConfiguration config, IClient client, IWebHostEnvironment hostingEnvironment)
        {
            _config = config;
            _bugsnag = client;
            _hostingEnvironment = hostingEnvironment;
        }

        [HttpPost]
        public async Task<object> Post(QueryRequest request)
        {
            // Unlike the other controllers, each query also opens a session for error tracking.
            _bugsnag.SessionTracking.CreateSession();

            try
            {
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

                // Connection details supplied by the caller are overwritten here.
                request.Service = ConnectionHelper.GetServiceSettings(_config);
                request.Credentials = ConnectionHelper.GetCredentialSettings(_config);
                var serverMapPath = _hostingEnvironment.ContentRootPath;
                var connector = new Connector(request.Service, request.Credentials, serverMapPath);
                // RunQuery is consumed with ToListAsync, so all rows are held in memory before
                // anything is written.
                var response = new JArray(await connector.RunQuery(request, _bugsnag).ToListAsync());

                // For a query returning three rows the body is
                // {"Status":"ok","Count":3,"Data":[...]}, with Count equal to the number of rows
                // in Data.
                var jResultObj = new JObject
                {
                    ["Status"] = "ok",
                    ["Count"] = response.Count,
                    ["Data"] = response
                };

                // A ContentResult writes the Newtonsoft text unchanged, bypassing the
                // System.Text.Json formatter set up in Startup.
                return new ContentResult
                {
                    Content = jResultObj.ToString(),
                    ContentType = "application/json",
                    StatusCode = 200
                };
            }
            catch (Exception ex)
            {
                _bugsnag.Notify(ex);
                return new BadRequestObjectResult(ex.Message);
            }
        }
    }
}
