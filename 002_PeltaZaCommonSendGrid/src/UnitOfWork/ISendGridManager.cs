namespace PeltaZa.Common.SendGrid.UnitOfWork
{
    using PeltaZa.Common.SendGrid.Services.Interfaces;

    /// <summary>
    /// Each property resolves a lazily created service; WebHook and WebHookService both expose
    /// IWebHookService and share one cached instance.
    /// </summary>
    public interface ISendGridManager
    {
        IApiKeyService ApiKeyService { get; }

        ICNameRecordService CNameRecordService { get; }

        IDomainAuthenticationService DomainAuthentication { get; }

        ILinkBrandingService LinkBranding { get; }

        IMailService Mail { get; }

        ISubUserService SubUser { get; }

        IWebHookService WebHook { get; }

        IWebHookService WebHookService { get; }

        IWebHookSettingService WebHookSettingService { get; }
    }
}
