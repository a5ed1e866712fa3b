using System;

namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Kind of sales document line. Values follow declaration order, so new members belong at the
    /// end.
    /// </summary>
    public enum LineType
    {
        /// <summary>
        /// Ligne type contrat
        /// </summary>
        Contract,

        /// <summary>
        /// Ligne type dépôt soumis a la tva sur le bien
        /// </summary>
        Facility,

        /// <summary>
        /// Ligne type cautione versé sur entreprise tiers
        /// </summary>
        Deposit,

        /// <summary>
        /// Ligne type texte sur doc
        /// </summary>
        Text,

        /// <summary>
        /// Ligne type frais administratif
        /// </summary>
        Fee,

        /// <summary>
        /// Ligne type frais déplacement
        /// </summary>
        Travel,

        /// <summary>
        /// Ligne type frais mission
        /// </summary>
        Mission,

        /// <summary>
        /// Ligne type produit
        /// </summary>
        Product,

        /// <summary>
        /// Ligne type remboursement
        /// </summary>
        Refund
    }

    /// <summary>
    /// Type de produit utilisé sur la ligne de vente
    /// </summary>
    public enum LineTypeEnum
    {
        /// <summary>
        /// Ligne insérée automatiquement
        /// </summary>
        Automatic,

        /// <summary>
        /// Ligne présente dans la commande du client
        /// </summary>
        CustomerOrder,

        /// <summary>
        /// Ligne modifiée à partir des valeurs par défaut
        /// </summary>
        OverrideAutomatic,

        /// <summary>
        /// Ligne permettant de rembourser un client suite à un avoir
        /// </summary>
        Refund
    }
}
