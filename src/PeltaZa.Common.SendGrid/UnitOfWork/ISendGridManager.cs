namespace PeltaZa.Common.SendGrid.UnitOfWork
{
    using PeltaZa.Common.SendGrid.Services.Interfaces;

    /// <summary>
    /// Single entry point that gathers every SendGrid service, so callers can take one dependency.
    /// Each property resolves a lazily created service; WebHook and WebHookService both expose
    /// IWebHookService and share one cached instance.
    /// </summary>
    public interface ISendGridManager
    {
        IApiKeyService ApiKeyService { get; }

        ICNameRecordService CNameRecordService { get; }

        /// <summary>
        /// Domain authentication, API key and CNAME record services are exposed here like the other
        /// services.
        /// </summary>
        IDomainAuthenticationService DomainAuthentication { get; }

        ILinkBrandingService LinkBranding { get; }

        IMailService Mail { get; }

        ISubUserService SubUser { get; }

        /// <summary>
        /// WebHook and WebHookService have the same type, so both properties give access to the
        /// same operations.
        /// </summary>
        IWebHookService WebHook { get; }

        IWebHookService WebHookService { get; }

        /// <summary>
        /// Its settings calls also appear on IWebHookService, but they use different model types.
        /// </summary>
        IWebHookSettingService WebHookSettingService { get; }
    }
}
