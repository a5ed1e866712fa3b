namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Genre du client, affecte l'utilisation des champs FirstName, LastName et CompanyName
    /// </summary>
    public enum CustomerType
    {
        /// <summary>
        /// Utilise le nom de l'entreprise
        /// </summary>
        Company,

        /// <summary>
        /// Utilise les champs First et Last Name
        /// </summary>
        NaturalPerson,

        /// <summary>
        /// Utilise le nom de l'entreprise
        /// </summary>
        NonProfitOrganization
    }
}
