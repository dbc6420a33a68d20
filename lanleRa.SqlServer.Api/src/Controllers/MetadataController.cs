/*
 * Serves metadata requests by filling in connection settings from configuration, handing the
 * request to a Connector rooted at the content directory, and returning its result. Error reports
 * are tagged with the caller's user and account, and any exception becomes a 400 response carrying
 * its message.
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

namespace lanleRa.SqlServer.Api.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class MetadataController : ControllerBase
    {
        private readonly IConfiguration _config;
        private readonly IClient _bugsnag;
        private readonly IWebHostEnvironment _hostingEnvironment;

        public MetadataController(IConfiguration config, IClient client, IWebHostEnvironment hostingEnvironment)
        {
            _config = config;
            _bugsnag = client;
            _hostingEnvironment = hostingEnvironment;
        }
        
        [HttpPost]
        public async Task<object> Post(MetadataRequest request)
        {       
            try
            {
                // The callback runs when a report is about to be sent, so a failure anywhere below
                // is reported with this request's user id, email and account id.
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
                
                // Whatever service or credentials the caller sent are replaced with the server's
                // own configuration.
                request.Service = ConnectionHelper.GetServiceSettings(_config);
                request.Credentials = ConnectionHelper.GetCredentialSettings(_config);
                var serverMapPath = _hostingEnvironment.ContentRootPath;
                var connector = new Connector(request.Service, request.Credentials, serverMapPath);
                var response = await connector.GetMetadata(request, _bugsnag);
                return new OkObjectResult(response);
            }
            catch (Exception ex)
            {
                // Decryption, configuration and connector errors all end here.
                _bugsnag.Notify(ex);
                return new BadRequestObjectResult(ex.Message);
            }
        }
    }
}
