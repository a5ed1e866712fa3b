/*
 * Three index kinds, implicitly 0 (Default) to 2 (HasAnnotation).
 */
namespace PeltaZa.Common.Model.Model
{
    public enum IndexType
    {
        Default,
        IsUnique,
        HasAnnotation,
    }
}
