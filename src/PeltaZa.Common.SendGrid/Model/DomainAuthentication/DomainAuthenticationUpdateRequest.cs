using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.DomainAuthentication
{
    /// <summary>
    /// The two settings of a domain that can be changed.
    /// </summary>
    public class DomainAuthenticationUpdateRequest
    {
        [JsonProperty("default")]
        public bool IsDefault { get; set; }

        [JsonProperty("custom_spf")]
        public bool IsCustomSpf { get; set; }
    }
}
