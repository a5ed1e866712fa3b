namespace PeltaZa.Common.SendGrid.Model.LinkBranding
{
    /// <summary>
    /// Most branded links to list.
    /// </summary>
    public class LinkBrandingListRequest : Services.Interfaces.IQueryUrlParameter
    {
        public int Limit { get; set; }

        /// <summary>
        /// Example: limit 10 gives "?limit=10".
        /// </summary>
        public string ToQueryString()
        {
            return "?limit=" + Limit;
        }
    }
}
