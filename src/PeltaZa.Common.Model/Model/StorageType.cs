namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Numbering starts at 1, so 0 is not a member.
    /// </summary>
    public enum StorageType
    {
        /// <summary>
        /// Stockable
        /// </summary>
        Storable = 1,

        /// <summary>
        /// Non-stockable
        /// </summary>
        NonStorable = 2
    }
}
