/*
 * Travel line units: Kilometer is 0 and Minute is 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum TravelLineUnit
    {
        Kilometer,
        Minute,
    }
}
