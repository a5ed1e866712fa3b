namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Type d'action
    /// </summary>
    public enum ActionEnum
    {
        /// <summary>
        /// Débuté
        /// </summary>
        Open,

        /// <summary>
        /// Entrée de marchandise
        /// </summary>
        In,

        /// <summary>
        /// Sortie de marchandise
        /// </summary>
        Out,

        /// <summary>
        /// Clôture
        /// </summary>
        Closure
    }

    /// <summary>
    /// Type d'action
    /// </summary>
    public enum ActionPaymentEnum
    {
        /// <summary>
        /// Entrée de marchandise
        /// </summary>
        In,

        /// <summary>
        /// Sortie de marchandise
        /// </summary>
        Out
    }
}
