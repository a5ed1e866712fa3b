/*
 * Body with only the "enabled" flag, which WebHookService sends to switch event posting on or off.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class WebHookStatus
    {
        public WebHookStatus(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }

        [JsonProperty("enabled")]
        public bool IsEnabled { get; set; }
    }
}
