/*
 * Hands out SendGrid services by interface. Each service is built by reflection on first use and
 * cached for the life of the manager. Every service shares the one HttpClient made in the
 * constructor, which also sets the API base address and version before any service exists.
 */
namespace PeltaZa.Common.SendGrid.UnitOfWork
{
    using PeltaZa.Common.SendGrid.Helper;
    using PeltaZa.Common.SendGrid.Services.Interfaces;

    using System;
    using System.Collections;
    using System.Net.Http;

    public class SendGridManager : ISendGridManager
    {
        protected Hashtable Services;

        protected HttpClient Client;

        public IDomainAuthenticationService DomainAuthentication => this.Service<IDomainAuthenticationService>();

        public ILinkBrandingService LinkBranding => this.Service<ILinkBrandingService>();

        public IMailService Mail => this.Service<IMailService>();

        public ISubUserService SubUser => this.Service<ISubUserService>();

        public IWebHookService WebHook => this.Service<IWebHookService>();

        public IApiKeyService ApiKeyService => this.Service<IApiKeyService>();

        public ICNameRecordService CNameRecordService => this.Service<ICNameRecordService>();

        public IWebHookSettingService WebHookSettingService => this.Service<IWebHookSettingService>();

        public IWebHookService WebHookService => this.Service<IWebHookService>();

        public SendGridManager()
        {
            SendGridSettings.SetApi("https://api.sendgrid.com", "v3");
            Client = new HttpClient();
        }

        private dynamic Service<TService>()
        {
            Services = Services ?? new Hashtable();
            // Keys are interface names, so each interface maps to at most one instance.
            var key = typeof(TService).Name;
            if (!Services.ContainsKey(key))
            {
                // The class name is the interface name without its first letter. For example,
                // IMailService gives PeltaZa.Common.SendGrid.Services.MailService in the
                // PeltaZa.Common.SendGrid assembly, and Client is passed as its single constructor
                // argument.
                var serviceType = Type.GetType("PeltaZa.Common.SendGrid.Services." + key.Substring(1) + ", PeltaZa.Common.SendGrid");
                if (serviceType != null)
                {
                    Services.Add(key, Activator.CreateInstance(serviceType, Client));
                }
                else
                {
                    // Nothing is cached on a miss, so the property yields null and a later access
                    // tries the lookup again.
                    return null;
                }
            }

            return Services[key];
        }
    }
}
