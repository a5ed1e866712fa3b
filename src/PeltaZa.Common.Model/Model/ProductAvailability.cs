namespace PeltaZa.Common.Model.Model
{
    public enum ProductAvailability
    {
        /// <summary>
        /// Draft
        /// </summary>
        Draft,

        /// <summary>
        /// Publication to the public
        /// </summary>
        Published
    }
}
