/*
 * Carries the fields for sending one email as strings: the sender and password, the recipient, the
 * subject, the body, and a file with its content type.
 */
using System.Net.Mail;

using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.Request
{
    public class SendEmailRequest : BaseRequest
    {
        /// <summary>
        /// No NullValueHandling is set here, so unset fields are written as JSON nulls.
        /// </summary>
        [JsonProperty("sender")]
        public string Sender { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("to")]
        public string To { get; set; }

        [JsonProperty("subject")]
        public string Subject { get; set; }

        [JsonProperty("body")]
        public string Body { get; set; }

        [JsonProperty("file")]
        public string File { get; set; }

        [JsonProperty("contentType")]
        public string ContentType { get; set; }
    }
}
