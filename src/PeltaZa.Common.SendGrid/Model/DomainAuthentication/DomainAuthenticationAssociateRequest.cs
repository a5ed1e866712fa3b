using PeltaZa.Common.SendGrid.Model.LinkBranding;

namespace PeltaZa.Common.SendGrid.Model.DomainAuthentication
{
    /// <summary>
    /// The same body as for a branded link: the sub-account to associate.
    /// </summary>
    public class DomainAuthenticationAssociateRequest : LinkBrandingAssociateRequest
    {
        public DomainAuthenticationAssociateRequest(string userName) : base(userName)
        {
        }
    }
}
