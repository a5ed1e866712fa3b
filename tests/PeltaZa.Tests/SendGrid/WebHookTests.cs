/*
 * Drives the web hook services against the fixture's server. The first two tests store event web
 * hook settings that point at a TestListener, read them back, and ask the server to post a test
 * event there; the first also toggles the hook off and on and checks the result once the listener
 * is closed. The third test reads the inbound parse entry seeded by StandInFixture, sends one mail
 * to its host and checks today's statistics. It also traces how a parse statistics request becomes
 * a query string.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PeltaZa.Common.SendGrid.Model.VisualObject;
using PeltaZa.Common.SendGrid.Model.WebHook;
using PeltaZa.Common.SendGrid.Model.WebHookSetting;
using Xunit;

namespace PeltaZa.Tests.SendGrid
{
    [Collection(SendGridCollection.Name)]
    public class WebHookTests
    {
        private readonly StandInFixture standIn;

        public WebHookTests(StandInFixture standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public async Task EventWebHookIsSetEnabledAndTested()
        {
            var hooks = standIn.NewManager().WebHook;
            using var listener = new TestListener();
            var url = listener.Url + "events";

            // Only some event flags are set; IsOpen is left false and must read back false.
            await hooks.UpdateAsync(new WebHook { IsEnabled = true, Url = url, IsDelivered = true, IsBounce = true, OAuthClientId = "client" });
            var settings = (await hooks.GetAsync()).Data;
            Assert.Equal((url, true, true, false, "client"), (settings.Url, settings.IsDelivered, settings.IsBounce, settings.IsOpen, settings.OAuthClientId));
            // Each toggle is confirmed by a fresh GetAsync, not just by the returned success flag.
            Assert.True((await hooks.DisableAsync()).IsSuccess);
            Assert.False((await hooks.GetAsync()).Data.IsEnabled);
            Assert.True((await hooks.EnableAsync()).IsSuccess);
            Assert.True((await hooks.GetAsync()).Data.IsEnabled);

            // The server posts to the listener, which records the body: a JSON array whose first
            // event is "processed".
            Assert.True((await hooks.SendTestAsync(new WebHookTestEvent { Url = url })).IsSuccess);
            Assert.True(listener.Received.TryDequeue(out var events));
            Assert.Equal("processed", (string)JArray.Parse(events)[0]["event"]);

            // With the listener closed, the same test call has no one to answer it; "using"
            // disposes it a second time at the end of the test.
            listener.Dispose();
            var unanswered = await hooks.SendTestAsync(new WebHookTestEvent { Url = url });
            Assert.False(unanswered.IsSuccess);
            Assert.Contains("does not answer", unanswered.Message);
        }

        [Fact]
        public async Task EventWebHookSettingsAreSetAndTested()
        {
            var settings = standIn.NewManager().WebHookSettingService;
            using var listener = new TestListener();
            var url = listener.Url + "events";

            // The update result leaves the OAuth secret null even though one was sent.
            var updated = (await settings.UpdateAsync(new WebHookSetting { IsEnabled = true, Url = url, Processed = true, OauthClientId = "id", OauthClientSecret = "secret", OauthClientUrl = listener.Url + "token" })).Data;
            Assert.Null(updated.OauthClientSecret);
            var read = (await settings.GetAsync()).Data;
            // Click was never set, so it reads back false, while the token URL is stored as given.
            Assert.Equal((url, true, false, "id", listener.Url + "token"), (read.Url, read.Processed, read.Click, read.OauthClientId, read.OauthClientUrl));

            Assert.True((await settings.TestAsync(new WebHookSettingTestRequest { Url = url })).IsSuccess);
            // Received counts every request to the listener, token path included, so exactly one
            // request arrived during the test.
            Assert.Single(listener.Received);
        }

        [Fact]
        public async Task InboundParseSettingsAndStatistics()
        {
            var manager = standIn.NewManager();
            // Single requires parse.json to still hold just the one seeded entry.
            var parse = (await manager.WebHook.GetParseSettingsAsync()).Data.Single();
            Assert.Equal((StandInFixture.ParseHost, true), (parse.HostName, parse.IsSpamCheck));

            var inbox = new VoEmailAddress { Email = "inbox@" + StandInFixture.ParseHost };
            // The mail goes to an address on the parse host, which the statistics below count as
            // received.
            await manager.Mail.SendAsync(new VoMailData
            {
                From = new VoEmailAddress { Email = "from@example.com" }, To = new() { inbox }, Cc = new(), Bcc = new(),
                Subject = "parsed", Body = "<p>hello</p>", Attachments = new()
            });
            // Statistics are keyed by UTC date strings like "2021-01-02", so today's row is
            // matched by formatting UtcNow the same way.
            var today = (await manager.WebHook.GetParseStatisticsAsync()).Data.Single(s => s.Date == DateTime.UtcNow.ToString("yyyy-MM-dd"));
            Assert.Equal(1, today.Statistics.Single().Received);

            // Traced: Limit "10" gives limit=10; Offset is unset, so "offset=" is empty but still
            // present; the space in "day week" becomes %20, and both dates are written as
            // yyyy-MM-dd.
            var query = new WebHookInboundParseRequest { Limit = "10", AggregatedBy = "day week", StartDate = new DateTime(2021, 1, 2), EndDate = new DateTime(2021, 1, 31) };
            Assert.Equal("?limit=10&offset=&aggregated_by=day%20week&start_date=2021-01-02&end_date=2021-01-31", query.ToQueryString());
        }
    }
}
