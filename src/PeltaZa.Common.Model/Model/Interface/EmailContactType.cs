namespace PeltaZa.Common.Model.Model.Interface
{
    /// <summary>
    /// Enumération pour le typage des destinataires en fonction de où il apparaît dans le mail :
    /// mail.to
    /// mail.cc
    /// mail.bcc
    /// </summary>
    public enum EmailContactType
    {
        /// <summary>
        /// destinataire principal du mail
        /// </summary>
        To,

        /// <summary>
        /// copie visible auprès des autres destinataire, type placé dans mail.cc
        /// </summary>
        Cc,

        /// <summary>
        /// destinataire en copie cachée, type placé dans mail.bcc
        /// </summary>
        Bcc
    }
}
