/*
 * Receives a branded link as the service answers it on creation; the get, list and association
 * answers derive from it unchanged. Unlike the domain answer it has no ips, custom_spf or
 * automatic_security, which the stub leaves out for links.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.LinkBranding
{
    /// <summary>
    /// A branded link with the DNS records to publish, keyed domain_cname and owner_cname.
    /// </summary>
    public class LinkBrandingCreateResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("user_id")]
        public int UserId { get; set; }

        [JsonProperty("domain")]
        public string Domain { get; set; }

        [JsonProperty("subdomain")]
        public string SubDomain { get; set; }

        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("default")]
        public bool IsDefault { get; set; }

        [JsonProperty("valid")]
        public bool IsValid { get; set; }

        [JsonProperty("legacy")]
        public bool IsLegacy { get; set; }

        [JsonProperty("dns")]
        public Dictionary<string, DnsRecordValue> Dns { get; set; }
    }
}
