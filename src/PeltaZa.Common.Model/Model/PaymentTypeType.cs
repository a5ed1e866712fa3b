namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Type de payement
    /// </summary>
    public enum PaymentTypeType
    {
        /// <summary>
        /// Cash
        /// </summary>
        Cash,

        /// <summary>
        /// Par Bancontact
        /// </summary>
        Bancontact
    }
}
