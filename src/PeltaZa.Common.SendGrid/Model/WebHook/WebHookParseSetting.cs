/*
 * Inbound parse setting for one host: the hostname, the URL, and flags for spam check and raw
 * sending.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class WebHookParseSetting
    {
        [JsonProperty("hostname")]
        public string HostName { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("spam_check")]
        public bool IsSpamCheck { get; set; }

        [JsonProperty("send_raw")]
        public bool IsSendRaw { get; set; }
    }
}
