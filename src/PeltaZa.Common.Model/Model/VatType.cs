/*
 * VAT kinds; None is last at 2, so the default is Sale.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum VatType
    {
        Sale,
        Purchase,
        None
    }
}
