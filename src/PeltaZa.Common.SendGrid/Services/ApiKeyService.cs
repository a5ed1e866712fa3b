/*
 * Wraps the SendGrid api_keys resource. Each method picks an HTTP verb and a path relative to
 * EndPoint, then hands the call to a helper inherited from SendGridServiceBase. The helper's
 * SendGridResult is returned unchanged, and every request goes through the HttpClient passed to
 * the base class.
 */
namespace PeltaZa.Common.SendGrid.Services
{
    using PeltaZa.Common.SendGrid.Model.ApiKey;
    using PeltaZa.Common.SendGrid.Model;
    using PeltaZa.Common.SendGrid.Services.Interfaces;
    using System.Net.Http;
    using System.Threading.Tasks;
    using PeltaZa.Common.SendGrid.Services.Model;

    public class ApiKeyService : SendGridServiceBase, IApiKeyService
    {
        public ApiKeyService(HttpClient client) : base(client)
        {
            // This is the base path for every call, and single keys are addressed beneath it.
            this.EndPoint = "api_keys";
        }

        public async Task<SendGridResult<ApiKeyCreateResponse>> CreateAsync(ApiKeyCreateRequest request)
        {
            return await this.PostAsync<ApiKeyCreateResponse>(this.EndPoint, request);
        }

        public async Task<SendGridResult<ApiKeyListResponse>> GetAllAsync(ApiKeyListRequest query)
        {
            return await this.GetAsync<ApiKeyListResponse>(this.EndPoint, query);
        }

        public async Task<SendGridResult<ApiKeyGetResponse>> GetAsync(string apiKeyId)
        {
            // The id is joined straight into the path, so "abc" gives api_keys/abc and a null id
            // gives api_keys/.
            return await this.GetAsync<ApiKeyGetResponse>(this.EndPoint + "/" + apiKeyId);
        }

        public async Task<SendGridResult<ApiKeyCreateResponse>> UpdateAsync(string apiKeyId, ApiKeyUpdateRequest request)
        {
            // The id is passed as a QueryUrlParameter beside the base path rather than joined into
            // it, and the reply is read into the create response type.
            return await this.PatchAsync<ApiKeyCreateResponse>(EndPoint, new QueryUrlParameter(apiKeyId), request);
        }

        public async Task<SendGridResult<string>> DeleteAsync(string apiKeyId)
        {
            // This takes the same id handling as UpdateAsync, and the reply body is read as a
            // plain string.
            return await DeleteAsync<string>(EndPoint, new QueryUrlParameter(apiKeyId));
        }
    }
}
