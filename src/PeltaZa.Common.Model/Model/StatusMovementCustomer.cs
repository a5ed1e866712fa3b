/*
 * Like StatusCashRegisterMovement, but New comes first, which shifts Open to 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum StatusMovementCustomer
    {
        New,

        Open,

        LastClosed,

        Closed
    }
}
