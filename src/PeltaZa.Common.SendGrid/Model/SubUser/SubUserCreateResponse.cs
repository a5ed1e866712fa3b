/*
 * Reply to a subuser creation: the name, email and numeric ID, the signup session and
 * authorization tokens, and a nested credit allocation.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.SubUser
{
    public class SubUserCreateResponse
    {
        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("user_id")]
        public int UserId { get; set; }

        [JsonProperty("signup_session_token")]
        public string SignupSessionToken { get; set; }

        [JsonProperty("authorization_token")]
        public string AuthorizationToken { get; set; }

        [JsonProperty("credit_allocation")]
        public CreditAllocation CreditAllocation { get; set; }
    }

    /// <summary>
    /// Only the allocation's "type" string is mapped.
    /// </summary>
    public class CreditAllocation
    {
        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
