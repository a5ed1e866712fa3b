/*
 * Four classification grades, implicitly numbered 0 for Complete to 3 for Bad.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum CustomerDataClassification
    {
        Complete,

        Good,

        Medium,

        Bad
    }
}
