/*
 * Minimal mail details: sender and a single recipient, subject, and the Record, EmailId and
 * LinkedDocument references, with both numbers starting at 0.
 */
using PeltaZa.Common.SendGrid.Model.VisualObject;

namespace PeltaZa.Common.SendGrid.Services.Model
{
    public class MailContent
    {
        public VoEmailAddress Sender { get; set; }
        public VoEmailAddress To { get; set; }
        public string Subject { get; set; }
        public int Record { get; set; } = 0;
        public int EmailId { get; set; } = 0;
        public string LinkedDocument { get; set; }
    }
}
