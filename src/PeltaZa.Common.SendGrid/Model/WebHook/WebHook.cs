/*
 * Event webhook settings: whether posting is on, the target URL, one flag per event type, and the
 * OAuth client ID and token URL. WebHookService reads and patches it at
 * "user/webhooks/event/settings".
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class WebHook
    {
        /// <summary>
        /// Each flag is a plain bool, so an instance always carries every flag, false included,
        /// when sent whole.
        /// </summary>
        [JsonProperty("enabled")]
        public bool IsEnabled { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("group_resubscribe")]
        public bool IsGroupResubscribe { get; set; }

        [JsonProperty("delivered")]
        public bool IsDelivered { get; set; }

        [JsonProperty("group_unsubscribe")]
        public bool IsGroupUnsubscribe { get; set; }

        [JsonProperty("spam_report")]
        public bool IsSpamReport { get; set; }

        [JsonProperty("bounce")]
        public bool IsBounce { get; set; }

        [JsonProperty("deferred")]
        public bool IsDeferred { get; set; }

        [JsonProperty("unsubscribe")]
        public bool IsUnsubscribe { get; set; }

        [JsonProperty("processed")]
        public bool IsProcessed { get; set; }

        [JsonProperty("open")]
        public bool IsOpen { get; set; }

        [JsonProperty("click")]
        public bool IsClick { get; set; }

        [JsonProperty("dropped")]
        public bool IsDropped { get; set; }

        /// <summary>
        /// Unlike WebHookSetting, this type has no client secret field, so round-tripping it never
        /// carries one.
        /// </summary>
        [JsonProperty("oauth_client_id")]
        public string OAuthClientId { get; set; }

        [JsonProperty("oauth_token_url")]
        public string OAuthTokenUrl { get; set; }
    }
}
