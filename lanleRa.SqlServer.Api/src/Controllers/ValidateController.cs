/*
 * Answers POST api/Validate with whether the configured database connection works. The handler
 * replaces the request's connection settings with the configured ones, asks a new Connector to
 * validate, and wraps the returned (connected, message) pair in a ValidateResponse. It registers
 * no Bugsnag callback. Exceptions are returned as a 400 ErrorResponse without being reported.
 */
using System;
using System.Threading.Tasks;
using Bugsnag;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;
using lanleRa.Database.Shared;

namespace lanleRa.SqlServer.Api.Controllers
{
    [Authorize]            
    [ApiController]
    [Route("api/[controller]")]
    public class ValidateController : ControllerBase
    {
        private readonly IConfiguration _config;
        private readonly IClient _bugsnag;
        private readonly IWebHostEnvironment _hostingEnvironment;
        
        public ValidateController(IConfiguration config, IClient client, IWebHostEnvironment hostingEnvironment)
        {
            _config = config;
            _bugsnag = client;
            _hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Opens the configured database and runs the syntax file's validate script: valid when
        /// that succeeds, otherwise invalid with the server's message.
        /// </summary>
        [HttpPost]
        public async Task<object> Post(ValidateRequest request)
        {         
            try
            {
                // Connection details always come from configuration, overwriting the request's
                // values.
                request.Service = ConnectionHelper.GetServiceSettings(_config);
                request.Credentials = ConnectionHelper.GetCredentialSettings(_config);
                var connector = new Connector(request.Service, request.Credentials, _hostingEnvironment.ContentRootPath);
                // A failed check comes back as isConnected false with its message and still
                // answers 200; only an exception thrown in this try leads to the 400 below.
                var (isConnected, message) = await connector.Validate(_bugsnag);
                var response = new ValidateResponse(isConnected, message);
                return new OkObjectResult(response);
            }
            catch (Exception ex)
            {
                // Same 400 body shape as ValidateCalculation and ValidateScript, with the
                // exception message in ErrorDescription.
                var errorResponse = new ErrorResponse
                {
                    ErrorDescription = ex.Message
                };
                return new BadRequestObjectResult(errorResponse);
            }
        }
    }
}
