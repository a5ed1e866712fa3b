/*
 * Attachment given by a file path and a content ID.
 */
namespace PeltaZa.Common.SendGrid.Model.VisualObject
{
    public class VoAttachment
    {
        public string Path { get; set; }
        public string ContentId { get; set; }
    }
}
