namespace PeltaZa.Common.SendGrid.Model.DomainAuthentication
{
    /// <summary>
    /// The same authenticated domain object the creation answers.
    /// </summary>
    public class DomainAuthenticationListResponse : DomainAuthenticationCreateResponse
    {
    }
}
