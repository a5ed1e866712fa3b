/*
 * Two connection kinds; Web has value 0 and is the default.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ConnectionType
    {
        Web,
        Mobile
    }
}
