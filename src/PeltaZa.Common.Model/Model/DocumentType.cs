/*
 * Seven document kinds, implicitly numbered 0 (Invoice) to 6 (CashRegister).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum DocumentType
    {
        Invoice,
        ProFormat,
        CreditNote,
        Quote,
        Order,
        Shipment,
        CashRegister
    }
}
