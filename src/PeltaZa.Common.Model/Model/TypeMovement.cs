/*
 * Three movement kinds, implicitly 0 (Sales) to 2 (Payment).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum TypeMovement
    {
        Sales,

        ReturnSales,

        Payment
    }
}
