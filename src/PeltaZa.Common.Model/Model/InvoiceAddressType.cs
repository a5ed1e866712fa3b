/*
 * Invoice address source, like DeliveryAddressType: Customer is 0 and Vendor is 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum InvoiceAddressType
    {
        Customer,
        Vendor
    }
}
