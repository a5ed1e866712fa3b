using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PeltaZa.Common.SendGrid.Helper
{
    public static class JObjectExtensions
    {
        /// <summary>
        /// Each property as "name=value", URL-encoded and joined with "&amp;", without the leading
        /// "?"; a date is written as yyyy-MM-dd, as the API's query dates are.
        /// </summary>
        public static string ToUrlEncodedQueryString(this JObject jObject)
        {
            return string.Join("&", jObject.Properties().Select(p =>
            {
                var value = p.Value.Type == JTokenType.Date
                    ? ((DateTime)p.Value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                    : (string)p.Value;
                return Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(value ?? "");
            }));
        }
    }
}
