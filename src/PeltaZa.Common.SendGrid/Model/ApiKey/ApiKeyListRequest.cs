namespace PeltaZa.Common.SendGrid.Model.ApiKey
{
    /// <summary>
    /// Most keys to list.
    /// </summary>
    public class ApiKeyListRequest : Services.Interfaces.IQueryUrlParameter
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
