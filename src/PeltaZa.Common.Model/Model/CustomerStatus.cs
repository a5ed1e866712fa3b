/*
 * Three customer states; Default is 0, so an unset field reads Default.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum CustomerStatus
    {
        Default,
        Holiday,
        CustomerCancellation
    }
}
