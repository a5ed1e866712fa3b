using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.DomainAuthentication
{
    /// <summary>
    /// Overall validity and the result of each DNS record, keyed by the record's role.
    /// </summary>
    public class DomainAuthenticationValidationResult
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("valid")]
        public bool IsValid { get; set; }

        [JsonProperty("validation_results")]
        public Dictionary<string, ValidationStatus> ValidationResults { get; set; }
    }
}
