/*
 * Result of sending a message, carrying the message id. Its factories build error responses with
 * Status "error", and the overload without a number leaves ErrorNumber unset.
 */
namespace lanleRa.Microservice.Shared.Response
{
    public class SendMessageResponse : BaseResponse
    {
        public string MessageId { get; set; }

		public static SendMessageResponse ErrorResponse(string error, string description = null)
		{
			return new SendMessageResponse
			{
				Status = "error",
				Error = error,
				ErrorDescription = description
			};
		}

		public static SendMessageResponse ErrorResponse(int errorNumber, string error, string description = null)
		{
			return new SendMessageResponse
			{
				Status = "error",
				Error = error,
				ErrorDescription = description,
				ErrorNumber = errorNumber
			};
		}
	}
}
