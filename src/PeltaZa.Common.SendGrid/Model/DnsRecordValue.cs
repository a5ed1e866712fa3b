/*
 * Holds one DNS record as the JSON reports it: its type, host and data, plus whether it checked
 * out as valid.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model
{
    public class DnsRecordValue
    {
        [JsonProperty("valid")]
        public bool IsValid { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("host")]
        public string Host { get; set; }

        [JsonProperty("data")]
        public string Data { get; set; }
    }
}
