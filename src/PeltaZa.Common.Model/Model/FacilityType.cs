/*
 * Facility (0) or Fee (1); ProvidedFacilityType adds Deposit after these two.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum FacilityType
    {
        Facility,
        Fee
    }
}
