using System;

namespace PeltaZa.Common.SendGrid.Model.SubUser
{
    /// <summary>
    /// Paging and name filter for the query string.
    /// </summary>
    public class SubUserListRequest : Services.Interfaces.IQueryUrlParameter
    {
        public string UserName { get; set; }
        public int Limit { get; set; }
        public int Offset { get; set; }

        /// <summary>
        /// Example: name "abc", limit 1, offset 0 gives "?username=abc&amp;limit=1&amp;offset=0";
        /// the name is URL-encoded.
        /// </summary>
        public string ToQueryString()
        {
            return String.Format("?username={0}&limit={1}&offset={2}", Uri.EscapeDataString(UserName ?? ""), Limit, Offset);
        }
    }
}
