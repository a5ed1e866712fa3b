/*
 * Flat mail description: tracking values (EmailId, LinkedDocument, Record, Owner, SerialNumber),
 * sender, reply-to and recipient lists, subject and body, and attachments. It has no JSON
 * attributes, so any serialization uses the property names.
 */
using System.Collections.Generic;

namespace PeltaZa.Common.SendGrid.Model.VisualObject
{
    public class VoMailData
    {
        public int EmailId { get; set; }
        public string LinkedDocument { get; set; }
        public int Record { get; set; }
        public string Owner { get; set; }
        public string SerialNumber { get; set; }
        public VoEmailAddress From { get; set; }
        public VoEmailAddress ReplyTo { get; set; }
        /// <summary>
        /// To, Cc and Bcc are separate lists of VoEmailAddress, unlike the single From and ReplyTo.
        /// </summary>
        public List<VoEmailAddress> To { get; set; }
        public List<VoEmailAddress> Cc { get; set; }
        public List<VoEmailAddress> Bcc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string BodyFileName { get; set; }
        public string AttachmentPath { get; set; }
        public List<VoAttachment> Attachments { get; set; }
    }
}
