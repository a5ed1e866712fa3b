/*
 * Wraps the SendGrid whitelabel/domains resource. It covers create, list, read, update and delete,
 * checks a domain's records, and links a domain to or unlinks it from a subuser. Each method only
 * builds a path or request body and forwards it to a helper inherited from SendGridServiceBase. It
 * returns that helper's SendGridResult as is and keeps no state beyond EndPoint and the client
 * given to the base.
 */
namespace PeltaZa.Common.SendGrid.Services
{
    using PeltaZa.Common.SendGrid.Model;
    using PeltaZa.Common.SendGrid.Model.DomainAuthentication;
    using PeltaZa.Common.SendGrid.Services.Interfaces;
    using PeltaZa.Common.SendGrid.Services.Model;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class DomainAuthenticationService : SendGridServiceBase, IDomainAuthenticationService
    {
        public DomainAuthenticationService(HttpClient client) : base(client)
        {
            EndPoint = "whitelabel/domains";
        }

        public async Task<SendGridResult<DomainAuthenticationCreateResponse>> CreateAsync(DomainAuthenticationCreateRequest domainAuthentication)
        {
            return await PostAsync<DomainAuthenticationCreateResponse>(EndPoint, domainAuthentication);
        }

        public async Task<SendGridResult<List<DomainAuthenticationListResponse>>> GetAllAsync(DomainAuthenticationListRequest query)
        {
            return await GetAsync<List<DomainAuthenticationListResponse>>(EndPoint, query);
        }

        public async Task<SendGridResult<DomainAuthenticationGetResponse>> GetAsync(int domainId)
        {
            // The integer id is formatted into the path, so domain 42 is requested at
            // whitelabel/domains/42.
            return await GetAsync<DomainAuthenticationGetResponse>(string.Format("{0}/{1}", EndPoint, domainId));
        }

        public async Task<SendGridResult<DomainAuthenticationCreateResponse>> UpdateAsync(int domainId, DomainAuthenticationUpdateRequest domainAuthentication)
        {
            // Unlike GetAsync, this passes the id as a QueryUrlParameter next to EndPoint, and it
            // reads the reply into the create response type.
            return await PatchAsync<DomainAuthenticationCreateResponse>(EndPoint, new QueryUrlParameter(domainId.ToString()), domainAuthentication);
        }

        public async Task<SendGridResult<string>> DeleteAsync(int domainId)
        {
            return await DeleteAsync<string>(EndPoint, new QueryUrlParameter(domainId.ToString()));
        }

        public async Task<SendGridResult<DomainAuthenticationValidationResult>> ValidateAsync(int domainId)
        {
            // Validation is a POST with no body, for example to whitelabel/domains/42/validate.
            return await PostAsync<DomainAuthenticationValidationResult>(string.Format("{0}/{1}/validate", EndPoint, domainId));
        }

        public async Task<SendGridResult<DomainAuthenticationAssociateResponse>> AssociateAsync(int domainId, string subUser)
        {
            // The subuser name is wrapped in a DomainAuthenticationAssociateRequest and sent as
            // the body to {id}/subuser.
            return await PostAsync<DomainAuthenticationAssociateResponse>(string.Format("{0}/{1}/subuser", EndPoint, domainId), new DomainAuthenticationAssociateRequest(subUser));
        }

        public async Task<SendGridResult<DomainAuthenticationAssociateResponse>> DisassociateAsync(int domainId, string subUser)
        {
            // This sends the same path and body as AssociateAsync, but with DELETE.
            return await DeleteAsync<DomainAuthenticationAssociateResponse>(string.Format("{0}/{1}/subuser", EndPoint, domainId), new DomainAuthenticationAssociateRequest(subUser));
        }
    }
}
