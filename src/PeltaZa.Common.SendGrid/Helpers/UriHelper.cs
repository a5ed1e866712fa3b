using System.Net.Http;
using System.Threading.Tasks;

namespace PeltaZa.Common.Helpers
{
    public static class UriHelper
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Follows the redirections of a (short) URL and returns the address it finally leads to,
        /// or null when the request fails.
        /// </summary>
        public static async Task<string> GetRedirectedUrl(string url)
        {
            try
            {
                using var response = await Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                return response.IsSuccessStatusCode ? response.RequestMessage?.RequestUri?.ToString() : null;
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }
    }
}
