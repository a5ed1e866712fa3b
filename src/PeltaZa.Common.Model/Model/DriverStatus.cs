namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// The driver's steps during a tour in declaration order, from Open to End. Values follow that
    /// order.
    /// </summary>
    public enum DriverStatus
    {
        /// <summary>
        /// Le conducteur débute
        /// </summary>
        Open,

        /// <summary>
        /// Le conducteur est en route
        /// </summary>
        Loading,

        /// <summary>
        /// Le conducteur s'est présenté sur le chantier
        /// </summary>
        Loaded,

        /// <summary>
        /// Le conducteur livre
        /// </summary>
        OnDelivery,

        /// <summary>
        /// Le conducteur rentre
        /// </summary>
        End
    }
}
