namespace PeltaZa.Common.SendGrid.Helper
{
    /// <summary>
    /// Address, key and sub-user shared by every service; SetApi points them all at one server.
    /// </summary>
    public static class SendGridSettings
    {
        public static string Host { get; private set; }
        public static string Version { get; private set; }

        /// <summary>
        /// Host and version joined, ending in "/" so an endpoint can be appended as it is.
        /// </summary>
        public static string BaseUrl { get; private set; }

        /// <summary>
        /// Sent as the Bearer token of every call.
        /// </summary>
        public static string ApiKey { get; set; }

        /// <summary>
        /// When set, sent as the "on-behalf-of" header so the call acts for that sub-user.
        /// </summary>
        public static string OnBehalfOf { get; set; }

        /// <summary>
        /// Example: "https://api.sendgrid.com" and "v3" give "https://api.sendgrid.com/v3/".
        /// </summary>
        public static void SetApi(string host, string version)
        {
            Host = host.TrimEnd('/');
            Version = version;
            BaseUrl = Host + "/" + Version + "/";
        }
    }
}
