/*
 * Validity flag plus a "reason" string for the outcome of the check.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model
{
    public class ValidationStatus
    {
        [JsonProperty("valid")]
        public bool IsValid { get; set; }

        [JsonProperty("reason")]
        public string Reason { get; set; }
    }
}
