namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Tells whether a translated text must be filled in.
    /// </summary>
    public enum TranslationType
    {
        /// <summary>
        /// Text mandatory
        /// </summary>
        Mandatory,

        /// <summary>
        /// Text optional
        /// </summary>
        Optional
    }
}
