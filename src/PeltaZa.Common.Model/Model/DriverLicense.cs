/*
 * Fifteen license categories, implicitly valued 0 (AM) to 14 (DE), so inserting one renumbers the
 * rest.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum DriverLicense
    {
        AM,
        A1,
        A2,
        A,
        B,
        BE,
        B1,
        C1,
        C1E,
        C,
        CE,
        D1,
        D1E,
        D,
        DE
    }
}
