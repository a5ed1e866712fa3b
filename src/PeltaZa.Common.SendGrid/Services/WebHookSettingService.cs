/*
 * Handles event webhook settings at "user/webhooks/event/settings". Get and patch go through the
 * inherited GetAsync and PatchAsync with WebHookSetting, and a test request is posted separately.
 */
using System.Net.Http;
using System.Threading.Tasks;
using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.WebHookSetting;
using PeltaZa.Common.SendGrid.Services.Interfaces;

namespace PeltaZa.Common.SendGrid.Services
{
    public class WebHookSettingService : SendGridServiceBase, IWebHookSettingService
    {
        public WebHookSettingService(HttpClient client) : base(client)
        {
            EndPoint = "user/webhooks/event/settings";
        }

        public Task<SendGridResult<WebHookSetting>> UpdateAsync(WebHookSetting webHookSetting)
        {
            return PatchAsync<WebHookSetting>(EndPoint, null, webHookSetting);
        }

        public Task<SendGridResult<WebHookSetting>> GetAsync()
        {
            return GetAsync<WebHookSetting>(EndPoint);
        }

        public Task<SendGridResult<string>> TestAsync(WebHookSettingTestRequest request)
        {
            // The test path is written out in full, since EndPoint already ends at the settings
            // path; this call uses the no-content post and returns its result.
            return PostWithNoContentResponseAsync("user/webhooks/event/test", request);
        }
    }
}
