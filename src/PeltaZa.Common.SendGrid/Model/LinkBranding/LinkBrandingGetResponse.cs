namespace PeltaZa.Common.SendGrid.Model.LinkBranding
{
    /// <summary>
    /// The same branded link object the creation answers.
    /// </summary>
    public class LinkBrandingGetResponse : LinkBrandingCreateResponse
    {
    }
}
