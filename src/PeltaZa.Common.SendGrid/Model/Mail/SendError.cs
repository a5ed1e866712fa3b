/*
 * JSON shapes of an error reply: SendErrors holds the "errors" array, and each SendError names the
 * field, message, error ID and parameter involved.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.Mail
{
    public class SendErrors
    {
        [JsonProperty("errors")]
        public List<SendError> Errors { get; set; }
    }

    public class SendError
    {
        [JsonProperty("field")]
        public string FieldName { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("error_id")]
        public string ErrorId { get; set; }

        [JsonProperty("parameter")]
        public string Parameter { get; set; }
    }
}
