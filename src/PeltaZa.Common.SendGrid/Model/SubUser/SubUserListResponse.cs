/*
 * One entry of a subuser listing: numeric ID, user name, email and the "disabled" flag mapped to
 * IsDisabled.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.SubUser
{
    public class SubUserListResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("disabled")]
        public bool IsDisabled { get; set; }
    }
}
