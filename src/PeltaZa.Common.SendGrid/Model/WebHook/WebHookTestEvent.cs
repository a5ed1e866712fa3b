/*
 * Body for a webhook test: the URL to hit plus the OAuth client ID, secret and token URL.
 * WebHookService.SendTestAsync posts it.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class WebHookTestEvent
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("oauth_client_id")]
        public string OAuthClientId { get; set; }

        [JsonProperty("oauth_client_secret")]
        public string OAuthClientSecret { get; set; }

        [JsonProperty("oauth_token_url")]
        public string OAuthTokenUrl { get; set; }
    }
}
