/*
 * Describes a link between entities as a list of property pairings plus a relation type, a
 * database flag and navigation property names. One constructor fills most fields, using defaults
 * where none are given; the other leaves every field unset.
 */
using PeltaZa.Common.Model.Model.Interface;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public class Relation
    {
        public List<PropertyLink> PropertyLinks { get; set; }
        public RelationType RelationType { get; set; }
        public bool IsDatabaseRelation { get; set; }
        public string HasOneProperty { get; set; }
        public string WithManyProperty { get; set; }
        public string WithOneProperty { get; set; }
        public ComparisonValueType ComparisonValueType { get; set; }

        /// <summary>
        /// With only the links given, this yields a Key relation that is not database-backed and
        /// has no navigation names. WithOneProperty is set to null, and ComparisonValueType is left
        /// at its default.
        /// </summary>
        public Relation(List<PropertyLink> propertyLinks, RelationType relationType = RelationType.Key, bool isDatabaseRelation = false, string hasOneProperty = null, string withManyProperty = null)
        {
            PropertyLinks = propertyLinks;
            RelationType = relationType;
            IsDatabaseRelation = isDatabaseRelation;
            HasOneProperty = hasOneProperty; 
            WithManyProperty = withManyProperty;
            WithOneProperty = null;
        }

        public Relation()
        {
        }
    }
}
