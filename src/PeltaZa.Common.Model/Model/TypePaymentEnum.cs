/*
 * Four kinds with explicit values 0 to 3, so reordering keeps their numbers.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum TypePaymentEnum
    {
        Payment = 0,
        Invoice = 1,
        CreditNote = 2,
        Adjustement = 3,
    }
}
