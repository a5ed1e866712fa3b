using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.LinkBranding;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// https://docs.sendgrid.com/api-reference
    /// </summary>
    public interface ILinkBrandingService : ISendGridServiceBase
    {
        /// <summary>
        /// Use this endpoint to create a new link.
        /// </summary>
        /// <param name="linkBranding"></param>
        /// <returns></returns>
        Task<SendGridResult<LinkBrandingCreateResponse>> CreateAsync(LinkBrandingCreateRequest linkBranding);

        /// <summary>
        /// Use this endpoint to retrieve all of your branded links.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<SendGridResult<List<LinkBrandingListResponse>>> GetAllAsync(LinkBrandingListRequest query);

        /// <summary>
        /// Use this endpoint to retrieve a specific branded link based on its ID.
        /// </summary>
        /// <param name="brandLinkId"></param>
        /// <returns></returns>
        Task<SendGridResult<LinkBrandingGetResponse>> GetAsync(int brandLinkId);

        /// <summary>
        /// Use this endpoint to delete a branded link.
        /// </summary>
        /// <param name="brandLinkId"></param>
        /// <returns></returns>
        Task<SendGridResult<string>> DeleteAsync(int brandLinkId);

        /// <summary>
        /// Use this endpoint to change the default value of a link or to change an existing link.
        /// </summary>
        /// <param name="brandLinkId"></param>
        /// <param name="linkBranding"></param>
        /// <returns></returns>
        Task<SendGridResult<LinkBrandingCreateResponse>> UpdateAsync(int brandLinkId, LinkBrandingUpdateRequest linkBranding);

        /// <summary>
        /// Use this endpoint to validate a link. A plus sign (+) is required to update the default link setting.
        /// </summary>
        /// <param name="brandLinkId"></param>
        /// <returns></returns>
        Task<SendGridResult<LinkBrandingValidationResult>> ValidateAsync(int brandLinkId);

        /// <summary>
        /// Use this endpoint to associate a branded link with a subuser.
        /// </summary>
        /// <param name="brandLinkId"></param>
        /// <param name="subUser"></param>
        /// <returns></returns>
        Task<SendGridResult<LinkBrandingAssociateResponse>> AssociateAsync(int brandLinkId, string subUser);

        /// <summary>
        /// Use this endpoint to remove an associated branded link from a subuser.
        /// </summary>
        /// <param name="brandLinkId"></param>
        /// <param name="subUser"></param>
        /// <returns></returns>
        Task<SendGridResult<LinkBrandingAssociateResponse>> DisassociateAsync(int brandLinkId, string subUser);
    }
}
