/*
 * Query parameters for parse statistics: paging, aggregation and a date range.
 */
using PeltaZa.Common.SendGrid.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace PeltaZa.Common.SendGrid.Model.WebHook
{
    public class WebHookInboundParseRequest
    {
        [JsonProperty("limit")]
        public string Limit { get; set; }

        [JsonProperty("offset")]
        public string Offset { get; set; }

        [JsonProperty("aggregated_by")]
        public string AggregatedBy { get; set; }

        [JsonProperty("start_date")]
        public DateTime StartDate { get; set; }

        [JsonProperty("end_date")]
        public DateTime EndDate { get; set; }

        public string ToQueryString()
        {
            // Round-tripping through JSON makes the query keys the JsonProperty names, so
            // StartDate becomes start_date and AggregatedBy becomes aggregated_by. The helper then
            // encodes them after the "?".
            var jobj = JObject.Parse(JsonConvert.SerializeObject(this));
            return "?" + jobj.ToUrlEncodedQueryString();
        }
    }
}
