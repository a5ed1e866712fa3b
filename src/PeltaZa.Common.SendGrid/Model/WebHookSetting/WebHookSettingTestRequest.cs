/*
 * Test request body with the same JSON shape as WebHookTestEvent; OauthClientUrl maps to
 * "oauth_token_url". WebHookSettingService.TestAsync sends it.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHookSetting
{
    public class WebHookSettingTestRequest
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("oauth_client_id")]
        public string OauthClientId { get; set; }

        [JsonProperty("oauth_client_secret")]
        public string OauthClientSecret { get; set; }

        [JsonProperty("oauth_token_url")]
        public string OauthClientUrl { get; set; }
    }
}
