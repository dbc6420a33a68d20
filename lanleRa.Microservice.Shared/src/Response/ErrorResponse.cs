using System;

namespace lanleRa.Microservice.Shared.Response
{
	/// <summary>
	/// Used to return data regarding an unsuccessful (error) for the API calls.
	/// </summary>
	public class ErrorResponse : BaseResponse
	{
		#region Object Constructors
		public ErrorResponse()
		{
			// Each constructor sets Status to "error" so the result is always marked failed,
			// whichever overload is used.
			Status = "error";
		}
		public ErrorResponse(string error, string errorDescription)
		{
			Status = "error";
			Error = error;
			ErrorDescription = errorDescription;
		}
		public ErrorResponse(int errorNumber, string error, string errorDescription)
		{
			Status = "error";
			Error = error;
			ErrorNumber = errorNumber;
			ErrorDescription = errorDescription;
		}
        #endregion
    }
}
