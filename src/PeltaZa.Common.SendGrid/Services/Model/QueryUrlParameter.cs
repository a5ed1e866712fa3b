namespace PeltaZa.Common.SendGrid.Services.Model
{
    /// <summary>
    /// A single path segment used in place of a query string.
    /// </summary>
    public class QueryUrlParameter : Interfaces.IQueryUrlParameter
    {
        public string Path { get; set; }

        public QueryUrlParameter(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Returns the path as one segment after a "/", e.g. "42" gives "/42"; no "?" or encoding.
        /// </summary>
        public string ToQueryString()
        {
            return "/" + Path;
        }
    }
}
