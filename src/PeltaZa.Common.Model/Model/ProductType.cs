/*
 * Explicit values start at 1, so the default value 0 matches no member.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ProductType
    {
        SparePart = 1,
        Food = 2,
        Generic = 3,
    }
}
