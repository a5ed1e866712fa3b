/*
 * Attachment contract holding name, storage path, url, content id, type and size.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IEmailAttachment
    {
        string FileName { get; set; }
        string Path { get; set; }
        string Url { get; set; }
        UrlType UrlType { get; set; }
        /// <summary>
        /// Nullable, so an attachment may leave it unset.
        /// </summary>
        RedirectionType? RedirectionType { get; set; }
        string ContentId { get; set; }
        AttachmentType AttachmentType { get; set; }
        long Size { get; set; }
    }
}
