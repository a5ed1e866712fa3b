/*
 * Wraps calls to the SendGrid REST API over the injected HttpClient. Every request comes from
 * GetRequestMessage, which adds a bearer token from SendGridSettings.ApiKey and an optional
 * on-behalf-of header. Its URI becomes BaseUrl plus the endpoint, plus any query string. Bodies
 * are serialized to JSON with Newtonsoft, and responses are decoded as UTF-8 and deserialized into
 * TResponse inside a SendGridResult. The body-carrying PostAsync returns a failed result on a
 * non-success status. Every other helper calls EnsureSuccessStatusCode and throws instead.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using PeltaZa.Common.SendGrid.Helper;
using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Services.Interfaces;
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Services
{
    public class SendGridServiceBase
    {
        /// <summary>
        /// This injected client is shared by every helper and by MailService's attachment
        /// downloads.
        /// </summary>
        protected HttpClient Client;
        /// <summary>
        /// Derived services set this; MailService sets it to "mail/send".
        /// </summary>
        protected string EndPoint { get; set; }
        
        public SendGridServiceBase(HttpClient client)
        {
            Client = client;
        }

        /// <summary>
        /// Credentials go on each request rather than on the client's default headers, so other
        /// uses of the shared HttpClient carry no SendGrid token. Settings are read at every call,
        /// so a changed ApiKey applies to the next request. Callers overwrite the initial BaseUrl
        /// URI with the full endpoint.
        /// </summary>
        private HttpRequestMessage GetRequestMessage(HttpMethod method)
        {
            var message = new HttpRequestMessage(method, SendGridSettings.BaseUrl);
            message.Headers.Add("Authorization", "Bearer " + SendGridSettings.ApiKey);
            // The on-behalf-of header is only sent when a value is configured.
            if (!string.IsNullOrEmpty(SendGridSettings.OnBehalfOf))
                message.Headers.Add("on-behalf-of", SendGridSettings.OnBehalfOf);
            return message;
        }

        public virtual async Task<SendGridResult<TResponse>> PostAsync<TResponse>(string endPoint, object content)
        {
            var request = GetRequestMessage(HttpMethod.Post);
            // BaseUrl and endPoint are concatenated with no separator added, so exactly one of
            // them must supply the "/" between them. new Uri throws if the result is not a valid
            // absolute URI.
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint);
            // The content is serialized with default Newtonsoft settings.
            request.Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");

            var response = await Client.SendAsync(request);

            // The raw bytes are decoded as UTF-8 whatever charset the response declares.
            var byteArray = await response.Content.ReadAsByteArrayAsync();
            string responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            // This is the only helper that reports failure without throwing. On success the body
            // is deserialized; otherwise the undecoded body is returned in a result flagged false.
            if (response.IsSuccessStatusCode)
                return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
            
            return new SendGridResult<TResponse>(false, responseBody);
        }

        /// <summary>
        /// Returns the response body as a plain string with no deserialization, for calls whose
        /// reply is not JSON to be mapped. A non-2xx status throws before the body is read.
        /// </summary>
        public virtual async Task<SendGridResult<string>> PostWithNoContentResponseAsync(string endPoint, object content)
        {
            var request = GetRequestMessage(HttpMethod.Post);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint);
            request.Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            return new SendGridResult<string>(responseBody);
        }

        /// <summary>
        /// Posts with no request body and deserializes the reply into TResponse.
        /// </summary>
        public virtual async Task<SendGridResult<TResponse>> PostAsync<TResponse>(string endPoint)
        {
            var request = GetRequestMessage(HttpMethod.Post);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint);

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
        }

        /// <summary>
        /// Same flow as the body-carrying PostAsync, but with PUT, and it throws on a non-success
        /// status.
        /// </summary>
        public virtual async Task<SendGridResult<TResponse>> PutAsync<TResponse>(string endPoint, object content)
        {
            var request = GetRequestMessage(HttpMethod.Put);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint);
            request.Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);
            return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
        }

        public virtual async Task<SendGridResult<TResponse>> PutAsync<TResponse>(string endPoint)
        {
            var request = GetRequestMessage(HttpMethod.Put);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint);

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
        }

        /// <summary>
        /// A null query appends nothing, because concatenating a null string adds an empty string.
        /// Otherwise the ToQueryString output is appended directly, so it must begin with its own
        /// separator.
        /// </summary>
        public virtual async Task<SendGridResult<TResponse>> PatchAsync<TResponse>(string endPoint, IQueryUrlParameter query, object content)
        {
            var request = GetRequestMessage(HttpMethod.Patch);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint + query?.ToQueryString());
            request.Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
        }

        /// <summary>
        /// With no query string; same result as the overload below given a null query.
        /// </summary>
        public virtual async Task<SendGridResult<TResponse>> GetAsync<TResponse>(string endPoint)
        {
            var request = GetRequestMessage(HttpMethod.Get);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint);

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);
            var result = JsonConvert.DeserializeObject<TResponse>(responseBody);

            return new SendGridResult<TResponse>(result);
        }

        public virtual async Task<SendGridResult<TResponse>> GetAsync<TResponse>(string endPoint, IQueryUrlParameter query)
        {
            var request = GetRequestMessage(HttpMethod.Get);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint + query?.ToQueryString());

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
        }

        /// <summary>
        /// If a caller passes a bare null as the second argument, this IQueryUrlParameter overload
        /// is chosen over the object one, since it is the more specific type. The request then goes
        /// out with no query and no body.
        /// </summary>
        public virtual async Task<SendGridResult<TResponse>> DeleteAsync<TResponse>(string endPoint, IQueryUrlParameter query)
        {
            var request = GetRequestMessage(HttpMethod.Delete);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint + query?.ToQueryString());

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
        }

        /// <summary>
        /// Sends the content as a JSON request body on a DELETE, with no query string appended.
        /// </summary>
        public virtual async Task<SendGridResult<TResponse>> DeleteAsync<TResponse>(string endPoint, object content)
        {
            var request = GetRequestMessage(HttpMethod.Delete);
            request.RequestUri = new Uri(SendGridSettings.BaseUrl + endPoint);
            request.Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");

            var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();

            var byteArray = await response.Content.ReadAsByteArrayAsync();
            var responseBody = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);

            return new SendGridResult<TResponse>(JsonConvert.DeserializeObject<TResponse>(responseBody));
        }
    }
}
