/*
 * Three slot lengths, implicitly 0 for Hour through 2 for Quarter.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum DefaultTimeSlot
    {
        Hour,
        HalfHour,
        Quarter
    }
}
