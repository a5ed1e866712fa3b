namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Tells which field drives the price: the percentage, the unit price or the flat price.
    /// </summary>
    public enum PriceCalculType
    {
        /// <summary>
        /// Si le pourcentage est renseigné
        /// </summary>
        Percentage,

        /// <summary>
        /// Si le prix unitaire est renseigné
        /// </summary>
        PriceByUnit,

        /// <summary>
        /// Si le prix forfaitaire est renseigné
        /// </summary>
        PriceFix
    }
}
