/*
 * Four right scopes, implicitly 0 (Menu) to 3 (Property).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum RightType
    {
        Menu,
        Data,
        Action,
        Property
    }
}
