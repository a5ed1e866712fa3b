/*
 * Plain implementation of IEmailAttachment with settable properties for file name, path, URL,
 * content ID, attachment type and size.
 */
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.SendGrid.Model.Mail
{
    public class EmailAttachmentCommon : IEmailAttachment
    {
        #region properties

        public string FileName { get; set; }
        public string Path { get; set; }
        public string Url { get; set; }
        public UrlType UrlType { get; set; }
        /// <summary>
        /// Nullable, unlike UrlType, so an attachment can carry no redirection type at all.
        /// </summary>
        public RedirectionType? RedirectionType { get; set; }
        public string ContentId { get; set; }
        public AttachmentType AttachmentType { get; set; }
        public long Size { get; set; }

        #endregion properties
    }
}
