using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.ApiKey
{
    /// <summary>
    /// The key's new name.
    /// </summary>
    public class ApiKeyUpdateRequest
    {
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
