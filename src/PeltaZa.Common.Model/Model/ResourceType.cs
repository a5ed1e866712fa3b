/*
 * Single member, Collaborator, with value 0 and therefore the default.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ResourceType
    {
        Collaborator
    }
}
