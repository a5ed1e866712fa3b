/*
 * One statistic holding the "received" count as an int.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class Metric
    {
        [JsonProperty("received")]
        public int Received { get; set; }
    }
}
