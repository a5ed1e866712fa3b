using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.ApiKey
{
    /// <summary>
    /// The keys under "result"; their secret values are never listed.
    /// </summary>
    public class ApiKeyListResponse
    {
        [JsonProperty("result")]
        public List<ApiKeyCreateResponse> Result { get; set; }
    }
}
