/*
 * Five price kinds, implicitly 0 (ProductPrice) to 4 (Increase).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum PriceType
    {
        ProductPrice,
        AmountFix,
        Discount,
        Profit,
        Increase
    }
}
