/*
 * Handles event and inbound parse webhook calls under "user/webhooks". Each method appends its
 * sub-path and calls an inherited GetAsync, PatchAsync or PostAsync. Settings reads and updates
 * share "/event/settings", and the parse calls use "/parse/settings" and "/parse/stats".
 */
using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.WebHook;
using PeltaZa.Common.SendGrid.Services.Interfaces;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services
{
    public class WebHookService : SendGridServiceBase, IWebHookService
    {
        public WebHookService(HttpClient client) : base(client)
        {
            EndPoint = "user/webhooks";
        }

        public async Task<SendGridResult<WebHook>> UpdateAsync(WebHook webHook)
        {
            var url = EndPoint + "/event/settings";
            // null is passed where other services give a QueryUrlParameter, because the full path
            // is already in url.
            return await PatchAsync<WebHook>(url, null, webHook);
        }

        public async Task<SendGridResult<WebHook>> GetAsync()
        {
            var url = EndPoint + "/event/settings";
            return await GetAsync<WebHook>(url);
        }

        public async Task<SendGridResult<string>> EnableAsync()
        {
            var url = EndPoint + "/event/settings";
            // The patch result is discarded: the caller gets a new result with IsSuccess true and
            // an empty Message, whatever result the call returned. DisableAsync does the same with
            // false.
            await PatchAsync<WebHook>(url, null, new WebHookStatus(true));
            return new SendGridResult<string>();
        }

        public async Task<SendGridResult<string>> DisableAsync()
        {
            var url = EndPoint + "/event/settings";
            await PatchAsync<WebHook>(url, null, new WebHookStatus(false));
            return new SendGridResult<string>();
        }

        public async Task<SendGridResult<string>> SendTestAsync(WebHookTestEvent webHookEvent)
        {
            var url = EndPoint + "/event/test";
            // Posts the test body to "user/webhooks/event/test" and passes the result on.
            return await PostAsync<string>(url, webHookEvent);
        }

        public async Task<SendGridResult<List<WebHookParseSetting>>> GetParseSettingsAsync()
        {
            var url = EndPoint + "/parse/settings";
            return await GetAsync<List<WebHookParseSetting>>(url);
        }

        public async Task<SendGridResult<List<WebHookParseStatistic>>> GetParseStatisticsAsync()
        {
            var url = EndPoint + "/parse/stats";
            return await GetAsync<List<WebHookParseStatistic>>(url);
        }
    }
}
