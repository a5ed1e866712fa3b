/*
 * Generic HTTP calls inherited by every SendGrid service interface here; each returns a
 * SendGridResult typed by the caller, and only GET, PATCH and DELETE accept an IQueryUrlParameter.
 */
using System.Threading.Tasks;
using PeltaZa.Common.SendGrid.Model;
namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    public interface ISendGridServiceBase
    {
        Task<SendGridResult<TResponse>> PostAsync<TResponse>(string endPoint, object content);
        /// <summary>
        /// POST overload for requests that send no body.
        /// </summary>
        Task<SendGridResult<TResponse>> PostAsync<TResponse>(string endPoint);
        Task<SendGridResult<TResponse>> GetAsync<TResponse>(string endPoint, IQueryUrlParameter query);
        Task<SendGridResult<TResponse>> PatchAsync<TResponse>(string endPoint, IQueryUrlParameter query,
            object content);

        Task<SendGridResult<TResponse>> DeleteAsync<TResponse>(string endPoint, IQueryUrlParameter query);

    }
}
