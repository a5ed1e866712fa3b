namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Sert à définir le modèle de prélèvement automatique SEPA utilisé sur la banque
    /// XmlReseauType.B2B : B2B Entreprise->Entreprise est aussi appelée SEPA 3. C’est une adaptation du SEPA CORE 2 prévue pour les besoins de l’entreprise. Les trois générations (1,2 et 3) de B2B, seulement entre entreprises, sont exclusives au SEPA et n’ont pas d’équivalent hors SEPA. 
    /// XmlReseauType.B2C : SEPA CORE version 2 = B2C permet le prélèvement de particuliers et professionnels sans besoins spécifiques d’entreprise...
    /// </summary>
    public enum BankDirectDebitType
    {
        /// <summary>
        /// These two members are the only SEPA direct debit schemes covered. Their numeric values
        /// follow declaration order, so B2B is 0 and B2C is 1.
        /// </summary>
        B2B,
        B2C
    }
}
