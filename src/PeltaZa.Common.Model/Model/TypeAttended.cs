namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Employee is 0, Contact 1 and Extern 2, following declaration order.
    /// </summary>
    public enum TypeAttended
    {
        /// <summary>
        /// Collaborateurs
        /// </summary>
        Employee,
        /// <summary>
        /// Contacts
        /// </summary>
        Contact,
        /// <summary>
        /// Extérieur
        /// </summary>
        Extern
    }
}
