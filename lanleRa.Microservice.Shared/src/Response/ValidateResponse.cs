/*
 * Validation outcome whose Status is "valid", "invalid" or "error", with an optional message. Null
 * properties are left out of the JSON.
 */
using Newtonsoft.Json;
using RestSharp;

namespace lanleRa.Microservice.Shared.Response
{
	[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
	public class ValidateResponse : BaseResponse
	{
		public ValidateResponse()
		{
		}

		public ValidateResponse(bool valid, string message = null)
		{
			Status = valid ? "valid" : "invalid";
			Message = message;
		}

		/// <summary>
		/// Maps a RestSharp response: a successful call gives "valid", and the HTTP status
		/// description becomes the message.
		/// </summary>
		public ValidateResponse(RestResponse response)
		{
			Status = response.IsSuccessful ? "valid" : "invalid";
			Message = response.StatusDescription;
		}

		public string Message { get; set; }

        public static ValidateResponse ErrorResponse(string error, string description = null)
        {
            return new ValidateResponse
            {
                Status = "error",
                Error = error,
                ErrorDescription = description
            };
        }

        /// <summary>
        /// Differs from ErrorResponse only in setting Status to "invalid" instead of "error".
        /// </summary>
        public static ValidateResponse InvalidResponse(string error, string description = null)
        {
            return new ValidateResponse
            {
                Status = "invalid",
                Error = error,
                ErrorDescription = description
            };
        }
    }
}
