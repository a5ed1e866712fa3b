/*
 * Checks that SendGridManager hands out each service as the expected concrete type, that WebHook
 * and WebHookService are the same object, and that reading Mail twice yields the same instance.
 */
using PeltaZa.Common.SendGrid.Services;
using PeltaZa.Common.SendGrid.UnitOfWork;
using Xunit;

namespace PeltaZa.Tests.SendGrid
{
    [Collection(SendGridCollection.Name)]
    public class SendGridManagerTests
    {
        [Fact]
        public void ManagerGivesEveryServiceOnce()
        {
            ISendGridManager manager = new SendGridManager();

            Assert.IsType<ApiKeyService>(manager.ApiKeyService);
            Assert.IsType<CNameRecordService>(manager.CNameRecordService);
            Assert.IsType<DomainAuthenticationService>(manager.DomainAuthentication);
            Assert.IsType<LinkBrandingService>(manager.LinkBranding);
            Assert.IsType<MailService>(manager.Mail);
            Assert.IsType<SubUserService>(manager.SubUser);
            Assert.IsType<WebHookService>(manager.WebHook);
            Assert.IsType<WebHookSettingService>(manager.WebHookSettingService);
            // Two properties expose one web hook service, so changes made through either one are
            // seen by both.
            Assert.Same(manager.WebHook, manager.WebHookService);
            // Repeated reads must return the cached object, not a new service each time.
            Assert.Same(manager.Mail, manager.Mail);
        }
    }
}
