using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.LinkBranding
{
    /// <summary>
    /// Root domain and subdomain of the new branded link.
    /// </summary>
    public class LinkBrandingCreateRequest
    {
        [JsonProperty("domain")]
        public string Domain { get; set; }

        [JsonProperty("subdomain")]
        public string SubDomain { get; set; }

        [JsonProperty("default")]
        public bool IsDefault { get; set; }
    }
}
