/*
 * Full event webhook settings, JSON-compatible with WebHook but adding the OAuth client secret and
 * dropping the Is prefix on flag names. WebHookSettingService reads and patches it at
 * "user/webhooks/event/settings".
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHookSetting
{
    public class WebHookSetting
    {
        /// <summary>
        /// Plain bools default to false, so a fresh instance marks every unset event as off rather
        /// than absent.
        /// </summary>
        [JsonProperty("enabled")]
        public bool IsEnabled { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("group_resubscribe")]
        public bool GroupResubscribe { get; set; }

        [JsonProperty("delivered")]
        public bool Delivered { get; set; }

        [JsonProperty("group_unsubscribe")]
        public bool GroupUnsubscribe { get; set; }

        [JsonProperty("spam_report")]
        public bool SpamReport { get; set; }

        [JsonProperty("bounce")]
        public bool Bounce { get; set; }

        [JsonProperty("deferred")]
        public bool Deferred { get; set; }

        [JsonProperty("unsubscribe")]
        public bool Unsubscribe { get; set; }

        [JsonProperty("processed")]
        public bool Processed { get; set; }

        [JsonProperty("open")]
        public bool Open { get; set; }

        [JsonProperty("click")]
        public bool Click { get; set; }

        [JsonProperty("dropped")]
        public bool Dropped { get; set; }

        [JsonProperty("oauth_client_id")]
        public string OauthClientId { get; set; }

        [JsonProperty("oauth_client_secret")]
        public string OauthClientSecret { get; set; }

        /// <summary>
        /// Named OauthClientUrl but mapped to "oauth_token_url".
        /// </summary>
        [JsonProperty("oauth_token_url")]
        public string OauthClientUrl { get; set; }
    }
}
