using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.CNameRecord
{
    /// <summary>
    /// The authenticated domain and branded link whose DNS records are mailed to Email.
    /// </summary>
    public class CNameRecordRequest
    {
        [JsonProperty("link_id")]
        public int LinkId { get; set; }

        [JsonProperty("domain_id")]
        public int DomainId { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
