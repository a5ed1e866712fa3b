/*
 * Exercises the mail service end to end against the in-process server started by StandInFixture:
 * each test builds mail data, sends it through a fresh manager, then reads back the JSON the
 * server stored, using the message id from the response header. The first test sends VoMailData
 * with attachments from local files, and the second sends EmailCommon with attachments fetched
 * over HTTP from a TestListener. Each also sends a second time with input that must be refused. A
 * third test checks the HTML image scan on its own. The tests share one fixture, so they run one
 * at a time with the rest of the SendGrid collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PeltaZa.Common.Model.Model.Interface;
using PeltaZa.Common.SendGrid.Model.Mail;
using PeltaZa.Common.SendGrid.Model.VisualObject;
using Xunit;

namespace PeltaZa.Tests.SendGrid
{
    [Collection(SendGridCollection.Name)]
    public class MailTests
    {
        private readonly StandInFixture standIn;

        public MailTests(StandInFixture standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// Stored attachments carry their bytes as base64 in "content"; decoding them as UTF-8
        /// turns them back into the text the test wrote, e.g. "report body".
        /// </summary>
        private static string Decoded(JToken attachment) => Encoding.UTF8.GetString(Convert.FromBase64String((string)attachment["content"]));

        [Fact]
        public async Task MailDataIsSentWithFilesAndTracking()
        {
            var mail = standIn.NewManager().Mail;
            var folder = Path.Combine(standIn.Folder, "attachments");
            Directory.CreateDirectory(folder);
            // Both files hold plain text, including logo.png, because only their names,
            // disposition and decoded text are compared.
            File.WriteAllText(Path.Combine(folder, "report.txt"), "report body");
            File.WriteAllText(Path.Combine(folder, "logo.png"), "logo bytes");
            // Attachment Paths are bare file names, so the content assertions below only pass if
            // the service finds them under AttachmentPath; the body's "cid:logo" matches the
            // ContentId of the second attachment.
            var data = new VoMailData
            {
                EmailId = 7, Owner = "ann", SerialNumber = "SN-1", LinkedDocument = "INV-1",
                From = new VoEmailAddress { Email = "from@example.com", Name = "Shop" },
                To = new() { new VoEmailAddress { Email = "to@example.com" } },
                Cc = new() { new VoEmailAddress { Email = "cc@example.com" } },
                Bcc = new() { new VoEmailAddress { Email = "bcc@example.com" } },
                Subject = "Invoice", Body = "<p>see</p><img src=\"cid:logo\">", AttachmentPath = folder,
                Attachments = new() { new VoAttachment { Path = "report.txt" }, new VoAttachment { Path = "logo.png", ContentId = "logo" } }
            };

            var result = await mail.SendAsync(data);
            // The server files each accepted mail in its outbox under the id it returns in
            // X-Message-Id, so this header is the only link from the send result to the stored
            // request.
            var sent = standIn.ReadMail(result.Data.Headers.GetValues("X-Message-Id").Single());
            var personalization = sent["personalizations"][0];
            // Comparing tuples checks all three recipient lists in one assertion; each list has
            // one entry here, so index 0 is the whole list.
            Assert.Equal(("to@example.com", "cc@example.com", "bcc@example.com"), ((string)personalization["to"][0]["email"], (string)personalization["cc"][0]["email"], (string)personalization["bcc"][0]["email"]));
            Assert.Equal(("report.txt", "report body"), ((string)sent["attachments"][0]["filename"], Decoded(sent["attachments"][0])));
            // Giving an attachment a ContentId is what makes it go out inline with that
            // content_id.
            Assert.Equal(("inline", "logo"), ((string)sent["attachments"][1]["disposition"], (string)sent["attachments"][1]["content_id"]));
            var arguments = personalization["custom_args"];
            // Custom args are strings in the stored JSON, so the numeric EmailId 7 is compared as
            // "7".
            Assert.Equal(("7", "ann", "SN-1"), ((string)arguments["MailTrackingId"], (string)arguments["User"], (string)arguments["SerialNumber"]));
            // "Content" is itself a JSON string inside custom_args, so it is parsed a second time
            // before its fields can be read.
            var content = JsonConvert.DeserializeObject<JObject>((string)arguments["Content"]);
            Assert.Equal(("Invoice", "to@example.com", "INV-1"), ((string)content["Subject"], (string)content["To"]["Email"], (string)content["LinkedDocument"]));

            // The same object is reused: with Cc, Bcc and attachments cleared, the single To entry
            // "nobody" is the only recipient left to reject.
            data.To = new() { new VoEmailAddress { Email = "nobody" } };
            data.Cc.Clear();
            data.Bcc.Clear();
            data.Attachments.Clear();
            var refused = await mail.SendAsync(data);
            Assert.False(refused.IsSuccess);
            Assert.Contains("Does not contain a valid address", refused.Message);
        }

        [Fact]
        public async Task StoredMailIsSentWithDownloadedAttachments()
        {
            var mail = standIn.NewManager().Mail;
            // The listener serves the attachment URLs for this test; "using" closes it when the
            // test ends.
            using var files = new TestListener();
            // Registers a path whose answer is the UTF-8 bytes of the given text with the
            // listener's default status.
            void Serve(string path, string text) => files.Answers[path] = response => response.OutputStream.Write(Encoding.UTF8.GetBytes(text));
            Serve("/files/a.txt", "stored file");
            Serve("/files/b.txt", "redirected file");
            // "/short" answers only with a redirect to b.txt, so b.txt's content can arrive only
            // if the redirect is followed.
            files.Answers["/short"] = response => response.Redirect(files.Url + "files/b.txt");
            var email = new EmailCommon
            {
                Subject = "Order", BodyText = "text", BodyHtml = "<p>html</p>", FromEmailAddress = "shop@example.com", FromName = "Shop",
                Contacts = new List<EmailContactCommon>
                {
                    new EmailContactCommon { EmailAddress = "buyer@example.com", Type = EmailContactType.To },
                    new EmailContactCommon { EmailAddress = "copy@example.com", Type = EmailContactType.Cc },
                    new EmailContactCommon { EmailAddress = "hidden@example.com", Type = EmailContactType.Bcc }
                },
                Attachments = new List<EmailAttachmentCommon>
                {
                    new EmailAttachmentCommon { FileName = "a.txt", Url = files.Url + "files/a.txt" },
                    new EmailAttachmentCommon { FileName = "b.txt", Url = files.Url + "short", UrlType = UrlType.Redirection, AttachmentType = AttachmentType.Inline, ContentId = "b" }
                }
            };
            // Each entry of this dictionary is expected back unchanged under custom_args.
            var tracking = new Dictionary<string, string> { { "MailTrackingId", "42" } };

            var result = await mail.SendAsync(email, tracking);
            var sent = standIn.ReadMail(result.Data.Headers.GetValues("X-Message-Id").Single());
            var personalization = sent["personalizations"][0];
            Assert.Equal(("buyer@example.com", "copy@example.com", "hidden@example.com"), ((string)personalization["to"][0]["email"], (string)personalization["cc"][0]["email"], (string)personalization["bcc"][0]["email"]));
            Assert.Equal("42", (string)personalization["custom_args"]["MailTrackingId"]);
            // Both bodies are sent, plain text before HTML, in this order.
            Assert.Equal(new[] { "text/plain", "text/html" }, sent["content"].Select(c => (string)c["type"]));
            Assert.Equal(("stored file", "redirected file", "b"), (Decoded(sent["attachments"][0]), Decoded(sent["attachments"][1]), (string)sent["attachments"][1]["content_id"]));

            // The third argument "never-issued" makes the send fail, and the result carries the
            // authorization message instead of throwing.
            var refused = await mail.SendAsync(email, tracking, "never-issued");
            Assert.False(refused.IsSuccess);
            Assert.Contains("authorization required", refused.Message);

            // A 404 on one attachment URL makes the whole send throw; xUnit's
            // ThrowsAsync<Exception> needs exactly System.Exception, not a subtype.
            files.Answers["/files/gone.txt"] = response => response.StatusCode = 404;
            email.Attachments.Add(new EmailAttachmentCommon { FileName = "gone.txt", Url = files.Url + "files/gone.txt" });
            await Assert.ThrowsAsync<Exception>(() => mail.SendAsync(email, tracking));
        }

        [Fact]
        public void ImagesAreFoundInHtml()
        {
            var mail = standIn.NewManager().Mail;

            // The match ignores case and quote style and returns each tag as written, while
            // "<imgx>" is not taken as an image.
            Assert.Equal(new[] { "<IMG src=\"a.png\">", "<img alt='b' src='b.png' />" }, mail.GetImagesInHtmlString("<p>a</p><IMG src=\"a.png\"><img alt='b' src='b.png' /><imgx>"));
            Assert.Empty(mail.GetImagesInHtmlString("<p>no image</p>"));
        }
    }
}
