/*
 * Facility, Fee and Deposit, implicitly valued 0 to 2.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ProvidedFacilityType
    {
        Facility,
        Fee,
        Deposit
    }
}
