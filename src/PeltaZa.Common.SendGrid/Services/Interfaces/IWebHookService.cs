using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.WebHook;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// Covers both the event webhook (settings, enabling, testing) and inbound parse (settings and
    /// statistics).
    /// </summary>
    public interface IWebHookService : ISendGridServiceBase
    {
        /// <summary>
        /// Use this endpoint to change the settings for your account’s event webhook.
        /// Webhook: https://api.sendgrid.com/v3/user/webhooks/event/settings: https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/d3a544fa-b0f9-4**41-8**8-33b99f289df5
        /// </summary>
        /// <param name="webHook"></param>
        /// <returns></returns>
        Task<SendGridResult<WebHook>> UpdateAsync(WebHook webHook);

        /// <summary>
        /// Use this endpoint to retrieve your current event webhook settings.
        /// Webhook: https://api.sendgrid.com/v3/user/webhooks/event/settings: https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/724132a7-9074-473b-86cd-2158054f16e7
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<WebHook>> GetAsync();

        /// <summary>
        /// Use this endpoint to enable the event webhook on your account.
        /// Use this endpoint to update your event webhook settings if you have an event webhook.
        /// Webhook: https://api.sendgrid.com/v3/user/webhooks/event/settings: https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/7f2a8f96-2167-4c0e**-398c-4d8**e20819e9
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<string>> EnableAsync();

        /// <summary>
        ///  Use this endpoint to disable the event webhook on your account.
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<string>> DisableAsync();

        /// <summary>
        /// Use this endpoint to test your existing event webhook settings.
        /// Webhook: https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/ae229f0d-5a50-4**86-b5e9-61efe5b517e3
        /// </summary>
        /// <param name="webHookEvent"></param>
        /// <returns></returns>
        Task<SendGridResult<string>> SendTestAsync(WebHookTestEvent webHookEvent);

        /// <summary>
        /// Use this endpoint to retrieve your inbound parse settings.
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<List<WebHookParseSetting>>> GetParseSettingsAsync();

        /// <summary>
        /// Inbound Parse default Webhook URL statistics for failed POST requests to that webhook.
        /// https://catalog.pstmn.io/documentation/2440486/sendgrid-v3-api-39142f57-b35e-4b66-92ec-802cf74b7dfa/reference/61de174a-22f8-4c60**-89fd-f31463d4a08d
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<List<WebHookParseStatistic>>> GetParseStatisticsAsync();
    }
}
