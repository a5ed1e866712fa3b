using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.ApiKey
{
    /// <summary>
    /// Name of the new key and its scopes; no scopes gives full access.
    /// </summary>
    public class ApiKeyCreateRequest
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("scopes")]
        public List<string> Scopes { get; set; }
    }
}
