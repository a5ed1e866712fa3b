/*
 * Set by RelationBuilder; for ManyToMany, KeyNavigationBuilder stores each pair child-first.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum RelationType
    {
        Key = 0,
        ManyToMany = 1,
        ForeignKey = 2,
    }
}
