namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Type de communication pour un client ou un fournisseur
    /// </summary>
    public enum CommunicationType
    {
        /// <summary>
        /// The numbers are explicit, so keep them when adding channels.
        /// </summary>
        Email = 0,
        SMS = 1,
        Postal = 2,
    }
}
