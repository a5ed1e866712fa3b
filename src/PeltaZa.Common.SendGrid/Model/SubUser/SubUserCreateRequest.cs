/*
 * Body for creating a subuser: user name, email, password and the IP addresses to assign, the last
 * sent under the JSON name "ips".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.SubUser
{
    public class SubUserCreateRequest
    {
        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("ips")]
        public List<string> IpAddressList { get; set; }
    }
}
