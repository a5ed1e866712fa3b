/*
 * Three reuse modes, implicitly 0 (Automatic) to 2 (Reused).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ReuseType
    {
        Automatic,
        Manual,
        Reused
    }
}
