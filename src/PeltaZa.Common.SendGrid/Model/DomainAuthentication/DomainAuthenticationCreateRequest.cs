/*
 * Carries the JSON body that creates an authenticated domain. Newtonsoft writes each property
 * under the name in its JsonProperty attribute, so those quoted names must match the API, while
 * the C# names are free to change.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.DomainAuthentication
{
    /// <summary>
    /// Domain to authenticate, with its sending subdomain and security choices.
    /// </summary>
    public class DomainAuthenticationCreateRequest
    {
        [JsonProperty("domain")]
        public string Domain { get; set; }

        [JsonProperty("subdomain")]
        public string SubDomain { get; set; }

        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("ips")]
        public List<string> Ips { get; set; }

        [JsonProperty("custom_spf")]
        public bool IsCustomSpf { get; set; }

        [JsonProperty("default")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// In the stub this choice decides the records: true gives three CNAME records, and false
        /// gives MX and TXT records.
        /// </summary>
        [JsonProperty("automatic_security")]
        public bool IsAutomaticSecurity { get; set; }
    }
}
