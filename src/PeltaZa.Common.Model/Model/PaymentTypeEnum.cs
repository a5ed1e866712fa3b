/*
 * Payment means with explicit values 0 to 2, so reordering keeps their numbers.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum PaymentTypeEnum
    {
        Cash = 0,
        CreditCard = 1,
        Bancontact = 2,
    }
}
