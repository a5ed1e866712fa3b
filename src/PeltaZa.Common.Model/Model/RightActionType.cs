namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// FieldName is a third kind of target besides the Edit and Create controls.
    /// </summary>
    public enum RightActionType
    {
        /// <summary>
        /// Modification control
        /// </summary>
        Edit,

        /// <summary>
        /// Creation control
        /// </summary>
        Create,

        /// <summary>
        /// Field name
        /// </summary>
        FieldName
    }
}
