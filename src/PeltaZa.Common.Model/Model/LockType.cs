namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Type de blocage des factures selon les autres élements du documents
    /// </summary>
    public enum LockType
    {
        /// <summary>
        /// Pas de blocage
        /// </summary>
        None,

        /// <summary>
        /// Bloque la facture si les lignes ont une échéance postérieure à la date de facture
        /// </summary>
        Invoice,

        /// <summary>
        /// Bloque la facturation si la date du jour (date vente) est inférieure à la première date de livraison / prestation
        /// </summary>
        Sales,

        /// <summary>
        /// Bloque la facturation si la date du jour (date vente) est inférieure à La première date de livraison / prestation ou que les lignes
        /// ont une échéance postérieure à la date de facture 
        /// </summary>
        Both
    }
}
