/*
 * Response listing message recipients, with the status and error fields of BaseResponse.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Response
{
    public class GetMessageRecipientResponse : BaseResponse
    {
        public List<MessageRecipient> Recipients { get; set; }
    }
}
