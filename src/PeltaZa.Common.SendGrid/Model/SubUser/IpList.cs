/*
 * JSON body holding the "ips" array of IP address strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.SubUser
{
    public class IpList
    {
        [JsonProperty("ips")]
        public List<string> Ips { get; set; }
    }
}
