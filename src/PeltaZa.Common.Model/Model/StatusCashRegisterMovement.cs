/*
 * Three statuses, implicitly 0 (Open) to 2 (Closed).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum StatusCashRegisterMovement
    {
        Open,

        LastClosed,

        Closed
    }
}
