/*
 * Delivery address source: Customer is 0 and Vendor is 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum DeliveryAddressType
    {
        Customer,
        Vendor
    }
}
