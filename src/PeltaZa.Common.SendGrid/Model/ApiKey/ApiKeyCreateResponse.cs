using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.ApiKey
{
    /// <summary>
    /// An API key; the secret ApiKey is only filled in the reply to its creation.
    /// </summary>
    public class ApiKeyCreateResponse
    {
        [JsonProperty("api_key")]
        public string ApiKey { get; set; }

        [JsonProperty("api_key_id")]
        public string ApiKeyId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("scopes")]
        public List<string> Scopes { get; set; }
    }
}
