namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Type d'action
    /// </summary>
    public enum LoadingStatus
    {
        /// <summary>
        /// Ouvert
        /// </summary>
        Open,

        /// <summary>
        /// Validé - Plus de modif mobile possible
        /// </summary>
        Validated,

        /// <summary>
        /// Ecrans fermés
        /// </summary>
        End,

        /// <summary>
        /// Annulé
        /// </summary>
        Cancel,

        /// <summary>
        /// ReOuvert - Le changement de statut permets à l'entreprise mobile de revalider en cas de prise en compte des modifications
        /// </summary>
        ReOpen,
    }
}
