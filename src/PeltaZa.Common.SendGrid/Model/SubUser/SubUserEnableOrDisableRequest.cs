/*
 * PATCH body with the single "disabled" flag; SubUserService passes false to enable and true to
 * disable.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.SubUser
{
    public class SubUserEnableOrDisableRequest
    {
        public SubUserEnableOrDisableRequest(bool isDisabled)
        {
            IsDisabled = isDisabled;
        }

        [JsonProperty("disabled")]
        public bool IsDisabled { get; set; }
    }
}
