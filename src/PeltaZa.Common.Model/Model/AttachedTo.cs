/*
 * Four attachment targets with implicit values 0 to 3 in declared order.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum AttachedTo
    {
        Nothing,
        Client,
        Shipment,
        Both
    }
}
