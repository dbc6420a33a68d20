/*
 * Answers POST api/ValidateScript by checking a caller's script with a Connector built from the
 * configured connection settings. After tagging Bugsnag reports with the caller's identity, the
 * handler awaits ValidateScript and pairs its result with the connector's ErrorMessage in a
 * ValidateResponse. Exceptions are reported to Bugsnag and returned as a 400 ErrorResponse.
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
    public class ValidateScriptController : ControllerBase
    {
        private readonly IConfiguration _config;
        private readonly IClient _bugsnag;
        private readonly IWebHostEnvironment _hostingEnvironment;

        public ValidateScriptController(IConfiguration config, IClient client, IWebHostEnvironment hostingEnvironment)
        {
            _config = config;
            _bugsnag = client;
            _hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Checks a script through the connector and answers with a ValidateResponse, as
        /// ValidateCalculation does.
        /// </summary>
        [HttpPost]
        public async Task<object> Post(ValidateScriptRequest request)
        {         
            try
            {
                // Set up first, so the Notify in the catch and any other report made through
                // _bugsnag while this request is handled carry its user id, email and account id.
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
                
                // Connection details always come from configuration, overwriting the request's
                // values.
                request.Service = ConnectionHelper.GetServiceSettings(_config);
                request.Credentials = ConnectionHelper.GetCredentialSettings(_config);
                var serverMapPath = _hostingEnvironment.ContentRootPath;
                var connector = new Connector(request.Service, request.Credentials, serverMapPath);
                var respone = await connector.ValidateScript(request.Script, _bugsnag);
                // ErrorMessage is read from the same connector only after the await, so it
                // reflects whatever that connector holds once ValidateScript has finished. A
                // failed check therefore still answers 200, with the message alongside the result.
                return new OkObjectResult(new ValidateResponse(respone, connector.ErrorMessage));
            }
            catch (Exception ex)
            {
                _bugsnag.Notify(ex);
                var respone = new ErrorResponse
                {
                    ErrorDescription = ex.Message
                };
                return new BadRequestObjectResult(respone);
            }
        }
    }
}
