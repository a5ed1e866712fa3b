namespace PeltaZa.Common.Model.Model.Interface
{
    /// <summary>
    /// Tells whether the attachment is sent as a file or placed in the mail body.
    /// </summary>
    public enum AttachmentType
    {
        /// <summary>
        /// Attaque le mail normalement
        /// </summary>
        Attachment,

        /// <summary>
        /// Tente d'appliquer l'html de l'attachment dans le corps du mail
        /// </summary>
        Inline,
    }
}
