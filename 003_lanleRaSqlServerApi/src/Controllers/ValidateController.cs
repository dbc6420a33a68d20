using System;
using System.Threading.Tasks;
using Bugsnag;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;

namespace lanleRa.SqlServer.Api.Controllers
{
    [Authorize]            
    [ApiController]
    [Route("api/[controller]")]
    public class ValidateController : ControllerBase
    {
        private readonly IConfiguration _config;
        private readonly IClient _bugsnag;
        
        public ValidateController(IConfiguration config, IClient client)
        {
            _config = config;
            _bugsnag = client;
        }

        /// <summary>
        /// Always answers valid without reading the request or opening a connection. Reaching it
        /// only proves the caller passed authentication.
        /// </summary>
        [HttpPost]
        public async Task<object> Post(ValidateRequest request)
        {         
            try
            {
                var response = new ValidateResponse(true, null);
                return new OkObjectResult(response);
            }
            catch (Exception ex)
            {
                var errorResponse = new ErrorResponse
                {
                    ErrorDescription = ex.Message
                };
                return new BadRequestObjectResult(errorResponse);
            }
        }
    }
}
