namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Unknown is the default value 0. The members describe a level of certainty about attendance.
    /// </summary>
    public enum Confirmation
    {
        /// <summary>
        /// Inconnu
        /// </summary>
        Unknown,

        /// <summary>
        /// Confirmé
        /// </summary>
        Confirmed,

        /// <summary>
        /// Peut être
        /// </summary>
        Maybe,

        /// <summary>
        /// N'y comptez pas...
        /// </summary>
        NotPresent
    }
}
