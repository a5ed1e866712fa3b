/*
 * Parse statistics for one date string, holding a list of Metric counts under "stats".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class WebHookParseStatistic
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("stats")]
        public List<Metric> Statistics { get; set; }
    }
}
