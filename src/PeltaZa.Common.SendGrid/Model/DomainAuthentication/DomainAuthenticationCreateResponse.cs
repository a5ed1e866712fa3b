/*
 * Receives the authenticated domain that the service answers on creation and update; the get, list
 * and association answers derive from it unchanged. Newtonsoft fills each property from the JSON
 * name in its attribute. Under Newtonsoft's defaults, a key missing from the answer leaves the
 * property at its default value, such as false or null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.DomainAuthentication
{
    /// <summary>
    /// An authenticated domain with the DNS records to publish, keyed by their role (mail_cname,
    /// dkim1, dkim2 or mail_server, subdomain_spf, domain_spf, dkim).
    /// </summary>
    public class DomainAuthenticationCreateResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("user_id")]
        public int UserId { get; set; }

        [JsonProperty("subdomain")]
        public string SubDomain { get; set; }

        [JsonProperty("domain")]
        public string Domain { get; set; }

        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("ips")]
        public List<string> Ips { get; set; }

        [JsonProperty("custom_spf")]
        public bool IsCustomSpf { get; set; }

        [JsonProperty("default")]
        public bool IsDefault { get; set; }

        [JsonProperty("legacy")]
        public bool IsLegacy { get; set; }

        [JsonProperty("automatic_security")]
        public bool IsAutomaticSecurity { get; set; }

        /// <summary>
        /// This is true once validation finds every record published; the stub derives it from all
        /// the per-record results.
        /// </summary>
        [JsonProperty("valid")]
        public bool IsValid { get; set; }

        /// <summary>
        /// After validation the stub also sets the valid flag inside each record here.
        /// </summary>
        [JsonProperty("dns")]
        public Dictionary<string, DnsRecordValue> Dns { get; set; }
    }
}
