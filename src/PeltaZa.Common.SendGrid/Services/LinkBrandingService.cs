/*
 * Works like the domain service but targets the whitelabel/links resource. It offers the same
 * create, list, read, update and delete calls, plus validation and subuser association. Each
 * method is one forward to an inherited SendGridServiceBase helper, and the helper's
 * SendGridResult is returned unchanged. The link id is either formatted into the path or passed as
 * a QueryUrlParameter.
 */
namespace PeltaZa.Common.SendGrid.Services
{
    using PeltaZa.Common.SendGrid.Model;
    using PeltaZa.Common.SendGrid.Model.LinkBranding;
    using PeltaZa.Common.SendGrid.Services.Interfaces;
    using PeltaZa.Common.SendGrid.Services.Model;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class LinkBrandingService : SendGridServiceBase, ILinkBrandingService
    {
        public LinkBrandingService(HttpClient client) : base(client)
        {
            EndPoint = "whitelabel/links";
        }

        public async Task<SendGridResult<LinkBrandingCreateResponse>> CreateAsync(LinkBrandingCreateRequest linkBranding)
        {
            return await PostAsync<LinkBrandingCreateResponse>(EndPoint, linkBranding);
        }

        public async Task<SendGridResult<List<LinkBrandingListResponse>>> GetAllAsync(LinkBrandingListRequest query)
        {
            return await GetAsync<List<LinkBrandingListResponse>>(EndPoint, query);
        }

        public async Task<SendGridResult<LinkBrandingGetResponse>> GetAsync(int brandLinkId)
        {
            // Link id 7 becomes the path whitelabel/links/7.
            return await GetAsync<LinkBrandingGetResponse>(string.Format("{0}/{1}", EndPoint, brandLinkId));
        }

        public async Task<SendGridResult<LinkBrandingCreateResponse>> UpdateAsync(int brandLinkId, LinkBrandingUpdateRequest linkBranding)
        {
            // The id is handed over as a QueryUrlParameter rather than formatted in, and the reply
            // is read as LinkBrandingCreateResponse.
            return await PatchAsync<LinkBrandingCreateResponse>(EndPoint, new QueryUrlParameter(brandLinkId.ToString()), linkBranding);
        }

        public async Task<SendGridResult<string>> DeleteAsync(int brandLinkId)
        {
            return await DeleteAsync<string>(EndPoint, new QueryUrlParameter(brandLinkId.ToString()));
        }

        public async Task<SendGridResult<LinkBrandingValidationResult>> ValidateAsync(int brandLinkId)
        {
            // This is a POST without a body to whitelabel/links/{id}/validate.
            return await PostAsync<LinkBrandingValidationResult>(string.Format("{0}/{1}/validate", EndPoint, brandLinkId));
        }

        public async Task<SendGridResult<LinkBrandingAssociateResponse>> AssociateAsync(int brandLinkId, string subUser)
        {
            // The subuser name is wrapped in a LinkBrandingAssociateRequest and sent as the body
            // to {id}/subuser.
            return await PostAsync<LinkBrandingAssociateResponse>(string.Format("{0}/{1}/subuser", EndPoint, brandLinkId), new LinkBrandingAssociateRequest(subUser));
        }

        public async Task<SendGridResult<LinkBrandingAssociateResponse>> DisassociateAsync(int brandLinkId, string subUser)
        {
            // This uses the same path and body as AssociateAsync, sent with DELETE.
            return await DeleteAsync<LinkBrandingAssociateResponse>(string.Format("{0}/{1}/subuser", EndPoint, brandLinkId), new LinkBrandingAssociateRequest(subUser));
        }
    }
}
