using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.WebHookSetting;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// Holds the event webhook settings calls, which IWebHookService also declares, but here they
    /// use WebHookSetting models instead of WebHook models.
    /// </summary>
    public interface IWebHookSettingService : ISendGridServiceBase
    {
        /// <summary>
        /// Use this endpoint to change the settings for your account’s event webhook.
        /// Webhook: https://api.sendgrid.com/v3/user/webhooks/event/settings: https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/d3a544fa-b0f9-4**41-8**8-33b99f289df5
        /// </summary>
        /// <param name="webHookSetting"></param>
        /// <returns></returns>
        Task<SendGridResult<WebHookSetting>> UpdateAsync(WebHookSetting webHookSetting);

        /// <summary>
        /// Use this endpoint to retrieve your current event webhook settings.
        /// Webhook: https://api.sendgrid.com/v3/user/webhooks/event/settings: https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/724132a7-9074-473b-86cd-2158054f16e7
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<WebHookSetting>> GetAsync();

        /// <summary>
        /// Use this endpoint to test your existing event webhook settings.
        /// Webhook: https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/ae229f0d-5a50-4**86-b5e9-61efe5b517e3
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<string>> TestAsync(WebHookSettingTestRequest request);
    }
}
