/*
 * Answers POST api/ValidateCalculation by checking a calculation script against an entity on the
 * configured database connection. The handler first tags Bugsnag reports with the caller's
 * identity. It then swaps in the configured connection settings, builds a Connector and awaits its
 * ValidateCalculation. Any exception is sent to Bugsnag and returned as a 400 carrying an
 * ErrorResponse.
 */
using System;
using System.Threading.Tasks;
using Bugsnag;
using lanleRa.Microservice.Shared.Response;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Database.Shared;

namespace lanleRa.SqlServer.Api.Controllers
{
    [Authorize]            
    [ApiController]
    [Route("api/[controller]")]
    public class ValidateCalculationController : ControllerBase
    {
        private readonly IConfiguration _config;
        private readonly IClient _bugsnag;
        /// <summary>
        /// Supplies ContentRootPath, the folder each Connector is built with.
        /// </summary>
        private readonly IWebHostEnvironment _hostingEnvironment;

        public ValidateCalculationController(IConfiguration config, IClient client, IWebHostEnvironment hostingEnvironment)
        {
            _config = config;
            _bugsnag = client;
            _hostingEnvironment = hostingEnvironment;
        }
        
        /// <summary>
        /// Validates a calculation script against an entity through the connector and returns the
        /// connector's result unchanged.
        /// </summary>
        [HttpPost]
        public async Task<object> Post(ValidateCalculationRequest request)
        {         
            try
            {
                // Registered before any other work, so a report sent by the catch below already
                // carries the caller's user id, email and account id.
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
                
                // The configured server and credentials replace anything sent in the request.
                request.Service = ConnectionHelper.GetServiceSettings(_config);
                request.Credentials = ConnectionHelper.GetCredentialSettings(_config);
                var serverMapPath = _hostingEnvironment.ContentRootPath;
                var connector = new Connector(request.Service, request.Credentials, serverMapPath);
                // Only the entity and script are handed on; the server and credentials reach the
                // connector through its constructor instead.
                var respone = await connector.ValidateCalculation(request.Entity, request.Script, _bugsnag);
                return new OkObjectResult(respone);
            }
            catch (Exception ex)
            {
                _bugsnag.Notify(ex);
                // Unlike Metadata, Query and Script, which send the bare message string, the 400
                // body here is an ErrorResponse object with the message in ErrorDescription.
                var respone = new ErrorResponse
                {
                    ErrorDescription = ex.Message
                };
                return new BadRequestObjectResult(respone);
            }
        }
    }
}
