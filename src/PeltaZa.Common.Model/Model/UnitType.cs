/*
 * Eight unit dimensions, implicitly 0 (Default) to 7 (LuminousIntensity).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum UnitType
    {
        Default,
        Mass,
        Length,
        Time,
        ElectricCurrent,
        Temperature,
        Substance,
        LuminousIntensity
    }
}
