/*
 * Two event kinds; Event is value 0 and the default.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum EventType
    {
        Event,
        Meeting
    }
}
