namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Date de référence pour le calcul de l'échéance de paiement
    /// </summary>
    public enum PaymentTermType
    {
        /// <summary>
        /// Au jour de la facture
        /// </summary>
        InvoiceDay,

        /// <summary>
        /// A la fin du mois
        /// </summary>
        EndOfTheMonth
    }
}
