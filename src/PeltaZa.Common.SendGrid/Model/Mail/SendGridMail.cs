/*
 * Newtonsoft shapes for a mail send body: sender, reply-to, subject and content blocks, with
 * recipients, headers and per-message data in Personalization. EmailAddress and Personalization
 * here resolve to the classes in this namespace, not to the like-named types in
 * SendGrid.Helpers.Mail; Content comes from that library.
 */
using SendGrid.Helpers.Mail;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.Mail
{
    public class SendGridMail
    {
        [JsonProperty("personalizations")]
        public Personalization Personalization { get; set; }

        [JsonProperty("from")]
        public EmailAddress From { get; set; }

        [JsonProperty("reply_to")]
        public EmailAddress ReplyTo { get; set; }

        [JsonProperty("subject")]
        public string Subject { get; set; }

        [JsonProperty("content")]
        public List<Content> Contents { get; set; }
    }

    public class Personalization
    {
        [JsonProperty("from")]
        public EmailAddress From { get; set; }

        [JsonProperty("to")]
        public List<EmailAddress> To { get; set; }

        [JsonProperty("cc")]
        public List<EmailAddress> Cc { get; set; }

        [JsonProperty("bcc")]
        public List<EmailAddress> Bcc { get; set; }

        [JsonProperty("subject")]
        public string Subject { get; set; }

        /// <summary>
        /// The object-typed members take whatever Newtonsoft can serialize, such as a dictionary or
        /// an anonymous object.
        /// </summary>
        [JsonProperty("headers")]
        public object Headers { get; set; }

        [JsonProperty("substitutions")]
        public object Substitutions { get; set; }

        [JsonProperty("dynamic_template_data")]
        public object DynamicTemplateData { get; set; }

        [JsonProperty("custom_args")]
        public object CustomArgs { get; set; }

        /// <summary>
        /// This is an int with no nullable form, so an unset value serializes as 0.
        /// </summary>
        [JsonProperty("send_at")]
        public int SendAt { get; set; }
    }

    public class EmailAddress
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
