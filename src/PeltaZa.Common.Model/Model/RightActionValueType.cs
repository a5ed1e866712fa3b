/*
 * Seven right values, implicitly 0 (Show) to 6 (Level).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum RightActionValueType
    {
        Show,
        Hide,
        Disabled,
        All,
        Mine,
        Group,
        Level
    }
}
