/*
 * Single member with value 0, so it is also the default.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ExternalAccountingType
    {
        WinBooks,
    }
}
