/*
 * Four statuses, implicitly 0 (InProgress) to 3 (Archived), in declared order.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ProvidedFacilityStatusType
    {
        InProgress,
        InInvoicing,
        Invoiced,
        Archived
    }
}
