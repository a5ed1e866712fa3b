namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Either no right or all rights, with no level in between.
    /// </summary>
    public enum AttendedRight
    {
        /// <summary>
        /// Pas de droit
        /// </summary>
        NoRight,

        /// <summary>
        /// Tous les droits
        /// </summary>
        AllRight,
    }
}
