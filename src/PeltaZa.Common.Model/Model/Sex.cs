/*
 * Two values; Male is 0 and thus the default.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum Sex
    {
        Male,
        Female
    }
}
