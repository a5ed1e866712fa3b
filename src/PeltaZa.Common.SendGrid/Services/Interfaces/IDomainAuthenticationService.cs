using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.DomainAuthentication;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// https://docs.sendgrid.com/api-reference
    /// </summary>
    public interface IDomainAuthenticationService : ISendGridServiceBase
    {
        /// <summary>
        /// Use this endpoint to authenticate a domain. The DNS records to publish come back with it.
        /// </summary>
        /// <param name="domainAuthentication"></param>
        /// <returns></returns>
        Task<SendGridResult<DomainAuthenticationCreateResponse>> CreateAsync(DomainAuthenticationCreateRequest domainAuthentication);

        /// <summary>
        /// Use this endpoint to retrieve a list of your authenticated domains.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<SendGridResult<List<DomainAuthenticationListResponse>>> GetAllAsync(DomainAuthenticationListRequest query);

        /// <summary>
        /// Use this endpoint to retrieve a specific authenticated domain based on its ID.
        /// </summary>
        /// <param name="domainId"></param>
        /// <returns></returns>
        Task<SendGridResult<DomainAuthenticationGetResponse>> GetAsync(int domainId);

        /// <summary>
        /// Use this endpoint to change the default or custom SPF setting of an authenticated domain.
        /// </summary>
        /// <param name="domainId"></param>
        /// <param name="domainAuthentication"></param>
        /// <returns></returns>
        Task<SendGridResult<DomainAuthenticationCreateResponse>> UpdateAsync(int domainId, DomainAuthenticationUpdateRequest domainAuthentication);

        /// <summary>
        /// Use this endpoint to delete an authenticated domain.
        /// </summary>
        /// <param name="domainId"></param>
        /// <returns></returns>
        Task<SendGridResult<string>> DeleteAsync(int domainId);

        /// <summary>
        /// Use this endpoint to validate the DNS records of an authenticated domain.
        /// </summary>
        /// <param name="domainId"></param>
        /// <returns></returns>
        Task<SendGridResult<DomainAuthenticationValidationResult>> ValidateAsync(int domainId);

        /// <summary>
        /// Use this endpoint to associate an authenticated domain with a subuser.
        /// </summary>
        /// <param name="domainId"></param>
        /// <param name="subUser"></param>
        /// <returns></returns>
        Task<SendGridResult<DomainAuthenticationAssociateResponse>> AssociateAsync(int domainId, string subUser);

        /// <summary>
        /// Use this endpoint to remove an associated authenticated domain from a subuser.
        /// </summary>
        /// <param name="domainId"></param>
        /// <param name="subUser"></param>
        /// <returns></returns>
        Task<SendGridResult<DomainAuthenticationAssociateResponse>> DisassociateAsync(int domainId, string subUser);
    }
}
