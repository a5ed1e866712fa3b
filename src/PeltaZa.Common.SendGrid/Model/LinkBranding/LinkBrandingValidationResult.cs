using PeltaZa.Common.SendGrid.Model.DomainAuthentication;

namespace PeltaZa.Common.SendGrid.Model.LinkBranding
{
    /// <summary>
    /// The same validation answer as for a domain, with the results keyed domain_cname and
    /// owner_cname.
    /// </summary>
    public class LinkBrandingValidationResult : DomainAuthenticationValidationResult
    {
    }
}
