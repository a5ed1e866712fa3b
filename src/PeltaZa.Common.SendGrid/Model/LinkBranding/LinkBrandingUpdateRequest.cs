using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.LinkBranding
{
    /// <summary>
    /// Whether the link becomes the default one.
    /// </summary>
    public class LinkBrandingUpdateRequest
    {
        [JsonProperty("default")]
        public bool IsDefault { get; set; }
    }
}
