using System;

namespace PeltaZa.Common.SendGrid.Model.DomainAuthentication
{
    /// <summary>
    /// Paging and filters of the domain list.
    /// </summary>
    public class DomainAuthenticationListRequest : Services.Interfaces.IQueryUrlParameter
    {
        public int Limit { get; set; }
        public int Offset { get; set; }
        public bool ExcludeSubUsers { get; set; }
        public string UserName { get; set; }
        public string Domain { get; set; }

        /// <summary>
        /// Example: limit 10 gives "?limit=10&amp;offset=0&amp;exclude_subusers=false&amp;username=&amp;domain=";
        /// values are URL-encoded.
        /// </summary>
        public string ToQueryString()
        {
            return String.Format("?limit={0}&offset={1}&exclude_subusers={2}&username={3}&domain={4}", Limit, Offset,
                ExcludeSubUsers ? "true" : "false", Uri.EscapeDataString(UserName ?? ""), Uri.EscapeDataString(Domain ?? ""));
        }
    }
}
