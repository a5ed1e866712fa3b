/*
 * Wrapper for the single "public_key" string in JSON.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class WebHookPublicKey
    {
        [JsonProperty("public_key")]
        public string PublicKey { get; set; }
    }
}
