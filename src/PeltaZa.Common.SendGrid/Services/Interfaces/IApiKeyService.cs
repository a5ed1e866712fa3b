using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.ApiKey;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// https://docs.sendgrid.com/api-reference
    /// </summary>
    public interface IApiKeyService : ISendGridServiceBase
    {
        /// <summary>
        /// Use this endpoint to create a new API key. Its secret value is returned only here.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<SendGridResult<ApiKeyCreateResponse>> CreateAsync(ApiKeyCreateRequest request);

        /// <summary>
        /// Use this endpoint to retrieve all of your API keys.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<SendGridResult<ApiKeyListResponse>> GetAllAsync(ApiKeyListRequest query);

        /// <summary>
        /// Use this endpoint to retrieve a specific API key based on its ID.
        /// </summary>
        /// <param name="apiKeyId"></param>
        /// <returns></returns>
        Task<SendGridResult<ApiKeyGetResponse>> GetAsync(string apiKeyId);

        /// <summary>
        /// Use this endpoint to change the name of an API key.
        /// </summary>
        /// <param name="apiKeyId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<SendGridResult<ApiKeyCreateResponse>> UpdateAsync(string apiKeyId, ApiKeyUpdateRequest request);

        /// <summary>
        /// Use this endpoint to delete an API key. The key stops working at once.
        /// </summary>
        /// <param name="apiKeyId"></param>
        /// <returns></returns>
        Task<SendGridResult<string>> DeleteAsync(string apiKeyId);
    }
}
