/*
 * Builds SendGrid mail messages from three kinds of input and sends each one through
 * SendMessageAsync. The inputs are a fixed sample message, a VoMailData whose attachments are read
 * from disk, and an EmailCommon whose attachments are downloaded over HTTP. The HttpClient
 * inherited from the base class is used only to download attachments. The mail itself goes out
 * through a SendGridClient built from SendGridSettings for each send. When an attachment fails to
 * load, the error is written to the console and rethrown, so that send is aborted. A rejected send
 * instead comes back as a failed SendGridResult that carries the response body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PeltaZa.Common.Helpers;
using PeltaZa.Common.Model.Model.Interface;
using PeltaZa.Common.SendGrid.Helper;
using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.Mail;
using PeltaZa.Common.SendGrid.Model.VisualObject;
using PeltaZa.Common.SendGrid.Services.Interfaces;
using PeltaZa.Common.SendGrid.Services.Model;
using Newtonsoft.Json;
using SendGrid;
using SendGrid.Helpers.Mail;
using EmailAddress = SendGrid.Helpers.Mail.EmailAddress;

namespace PeltaZa.Common.SendGrid.Services
{
    public class MailService : SendGridServiceBase, IMailService, ISendGridServiceBase
    {
        public MailService(HttpClient client) : base(client)
        {
            EndPoint = "mail/send";
        }

        /// <summary>
        /// Sends a fixed sample message with one file attachment and one inline PNG. The img tag's
        /// "cid:spacethumbnail" source only resolves if it matches the ContentId given to the PNG
        /// attachment below.
        /// </summary>
        public async Task<SendGridResult<Response>> SendAsync()
        {
            var from = new EmailAddress("sender@demo.example");
            var subject = $"Test - {DateTime.Now}";
            var to = new EmailAddress("recipient@demo.example");
            
            var body = @"<img alt=""SpaceImage"" title=""Space Image"" style=""display: block"" width=""225"" height=""126"" src=""cid:spacethumbnail"" /> <a href=""http://www.demo.example"">Lien</a>";
            
            // Plain-text content is null, so the message carries only the HTML body.
            var msg = MailHelper.CreateSingleEmail(from, to, subject, null, body);

            // AddAttachmentAsync is awaited inside the using block, so the file is fully read
            // before the stream is disposed.
            using (FileStream demoFile = File.OpenRead(@"C:\Users\demo\Documents\demo.pdf"))
            {
                await msg.AddAttachmentAsync("demo.pdf", demoFile);
            }
            
            var bytes = File.ReadAllBytes(@"C:\Users\demo\Pictures\1.PNG");
            msg.AddAttachment(new Attachment
            {
                ContentId = "spacethumbnail",
                Content = Convert.ToBase64String(bytes),
                Type = "image/png",
                Disposition = "inline",
                Filename = "1.PNG"
            });
            
            return await SendMessageAsync(msg);
        }

        /// <summary>
        /// Sends a message described by VoMailData. It also attaches tracking metadata as custom
        /// args, including a JSON summary of the mail. To, Cc, Bcc and Attachments must be
        /// non-null; empty lists are skipped.
        /// </summary>
        public async Task<SendGridResult<Response>> SendAsync(VoMailData data)
        {
            var from = new EmailAddress(data.From.Email, data.From.Name);
            
            var subject = data.Subject;
            
            var tos = data.To.Select(q => new EmailAddress(q.Email, q.Name)).ToList();
            var ccs = data.Cc.Select(q => new EmailAddress(q.Email, q.Name)).ToList();
            var bccs = data.Bcc.Select(q => new EmailAddress(q.Email, q.Name)).ToList();
            
            // The final true is MailHelper's showAllRecipients flag. It keeps all To addresses in
            // one personalization, so every recipient sees the others rather than getting a
            // separate copy.
            var msg = MailHelper.CreateSingleEmailToMultipleRecipients(from, tos, subject, null, data.Body, true);

            if (ccs.Any())    msg.AddCcs(ccs);
            if (bccs.Any())   msg.AddBccs(bccs);

            if (data.Attachments.Any())
            {
                foreach (var attachment in data.Attachments)
                {
                    try
                    {
                        // The file is read from AttachmentPath joined with attachment.Path, and
                        // attachment.Path is also the file name shown in the mail. For example,
                        // AttachmentPath "C:\mail" and Path "a.pdf" read "C:\mail\a.pdf" and
                        // attach it as "a.pdf". If Path is absolute, Path.Combine returns it
                        // unchanged.
                        using (FileStream attachmentFile = File.OpenRead(Path.Combine(data.AttachmentPath, attachment.Path)))
                        {
                            // An empty ContentId gives a normal attachment. Otherwise the file is
                            // attached inline under that content id, so the body can reference it
                            // with "cid:".
                            if (string.IsNullOrEmpty(attachment.ContentId))
                                await msg.AddAttachmentAsync(attachment.Path, attachmentFile);
                            else
                                await msg.AddAttachmentAsync(attachment.Path, attachmentFile, disposition: "inline", content_id: attachment.ContentId);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is rethrown after logging, so the first unreadable file
                        // stops the whole send with its original exception.
                        Console.WriteLine(e);
                        throw;
                    }
                }
            }

            // The summary is stored as JSON in the "Content" custom arg, and its subject is cut to
            // 80 characters. For example, a 100-character subject keeps only its first 80.
            var content = new MailContent
            {
                Subject = data.Subject.Length > 80 ? data.Subject[..80] : data.Subject,
                Sender = data.From,
                Record = data.Record,
                EmailId = data.EmailId,
                LinkedDocument = data.LinkedDocument
            };

            // The summary's recipient is the first To address, falling back to the first Cc and
            // then the first Bcc. If all three lists are empty, content.To keeps its default.
            if (data.To.Any())
            {
                content.To = data.To.First();
            }
            else if (data.Cc.Any())
            {
                content.To = data.Cc.First();
            }
            else if (data.Bcc.Any())
            {
                content.To = data.Bcc.First();
            }
            
            // These key/value pairs are added to the message as SendGrid custom args, so they
            // travel with the mail. EmailId is stored in its ToString form.
            var arguments = new Dictionary<string, string> {
                { "MailTrackingId", data.EmailId.ToString() },
                { "User", data.Owner },
                { "SerialNumber", data.SerialNumber },
                { "Content", JsonConvert.SerializeObject(content) },
                { "Mode", "Debug" }
            };
            msg.AddCustomArgs(arguments);
            
            return await SendMessageAsync(msg);
        }

        /// <summary>
        /// Sends an EmailCommon, splitting its Contacts into To, Cc and Bcc by Type. The caller's
        /// trackingData becomes the custom args. A non-empty apiKey overrides the configured key
        /// for this send only.
        /// </summary>
        public async Task<SendGridResult<Response>> SendAsync(EmailCommon email, Dictionary<string, string> trackingData, string apiKey = "")
        {
            var from = new EmailAddress(email.FromEmailAddress, email.FromName);
            
            var subject = email.Subject;
            
            var tos = email.Contacts.Where(q => q.Type == EmailContactType.To).Select(q => new EmailAddress(q.EmailAddress, q.Name)).ToList();
            var ccs = email.Contacts.Where(q => q.Type == EmailContactType.Cc).Select(q => new EmailAddress(q.EmailAddress, q.Name)).ToList();
            var bccs = email.Contacts.Where(q => q.Type == EmailContactType.Bcc).Select(q => new EmailAddress(q.EmailAddress, q.Name)).ToList();

            // Both the text and HTML bodies are passed. showAllRecipients keeps its default here.
            var msg = MailHelper.CreateSingleEmailToMultipleRecipients(from, tos, subject, email.BodyText, email.BodyHtml);

            if (ccs.Any())    msg.AddCcs(ccs);
            if (bccs.Any())   msg.AddBccs(bccs);

            if (email.Attachments.Any())
            {
                foreach (var attachment in email.Attachments)
                {
                    try
                    {
                        // Redirection URLs are first resolved through UriHelper.GetRedirectedUrl.
                        // A null or empty result then fails with "Invalid url".
                        var url = attachment.UrlType == UrlType.Redirection ? await UriHelper.GetRedirectedUrl(attachment.Url) : attachment.Url; 
                        if (!string.IsNullOrEmpty(url))
                        {
                            // The download uses the shared Client. A null or non-success response
                            // throws with its status code and URL, and the catch below logs it and
                            // rethrows.
                            var httpResult = await Client.GetAsync(url);
                            if (httpResult != null && httpResult.IsSuccessStatusCode)
                            {
                                // "await using" disposes the downloaded stream at the end of this
                                // iteration, after AddAttachmentAsync has finished reading it.
                                await using var stream = await httpResult.Content.ReadAsStreamAsync();
                                
                                if (attachment.AttachmentType == AttachmentType.Inline)
                                    await msg.AddAttachmentAsync(attachment.FileName, stream, disposition: "inline", content_id: attachment.ContentId);
                                else
                                    await msg.AddAttachmentAsync(attachment.FileName, stream);
                            }
                            else
                            {
                                throw new Exception($"Attachment not downloaded ({httpResult?.StatusCode}): {url}");
                            }
                        }
                        else
                        {
                            throw new Exception("Invalid url");
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        throw;
                    }
                }
            }

            msg.AddCustomArgs(trackingData);
            
            return await SendMessageAsync(msg, apiKey);
        }
        
        /// <summary>
        /// Falls back to SendGridSettings.ApiKey when no key is given, and builds a SendGridClient
        /// per call from the configured host and version. A success wraps the library Response. A
        /// failure reads the response body and returns it in a result flagged false. Exceptions
        /// thrown by SendEmailAsync itself propagate to the caller.
        /// </summary>
        private static async Task<SendGridResult<Response>> SendMessageAsync(SendGridMessage msg, string apiKey = "")
        {
            apiKey = !string.IsNullOrEmpty(apiKey) ? apiKey : SendGridSettings.ApiKey;
            var client = new SendGridClient(apiKey, SendGridSettings.Host, null, SendGridSettings.Version);
            var response = await client.SendEmailAsync(msg);
            
            if (response.IsSuccessStatusCode)
                return new SendGridResult<Response>(response);
            
            var responseBody = await response.Body.ReadAsStringAsync();
            return new SendGridResult<Response>(false, responseBody);
        }
        
        /// <summary>
        /// Returns the full text of each img tag in document order, matched case-insensitively.
        /// "\b" excludes tags such as "&lt;image&gt;", and each match ends at the first "&gt;". For
        /// example, "&lt;p&gt;&lt;IMG src='a.png'&gt;&lt;/p&gt;&lt;img/&gt;" yields "&lt;IMG
        /// src='a.png'&gt;" and "&lt;img/&gt;".
        /// </summary>
        public List<string> GetImagesInHtmlString(string htmlString)
        {
            var images = new List<string>();
            var regexImg = new Regex("<(img)\\b[^>]*>", RegexOptions.IgnoreCase); 
            var imageTags = regexImg.Matches(htmlString);

            for (var index = 0; index < imageTags.Count; index++)
            {
                images.Add(imageTags[index].Value);
            }

            return images;
        }
    }
}
