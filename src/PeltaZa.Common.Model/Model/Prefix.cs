/*
 * Eight prefix modes, implicitly 0 (Empty) to 7 (CustomYear).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum Prefix
    {
        Empty,
        Custom,
        Year,
        YearFull,
        YearQuarter,
        YearMonth,
        YearCustom,
        CustomYear
    }
}
