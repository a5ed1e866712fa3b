/*
 * Holds one pairing of a parent property with a child property, plus how the two values are
 * compared. The constructor only copies its three arguments.
 */
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Model
{
    public class PropertyLink {
        public string ParentProperty { get; set; }
        public string ChildProperty { get; set; }
        public ComparisonValueType ComparisonValueType { get; set; }

        /// <summary>
        /// No argument is checked, so null property names pass through unchanged.
        /// </summary>
        public PropertyLink(string parentProperty, string childProperty, ComparisonValueType comparisonValueType)
        {
            ParentProperty = parentProperty;
            ChildProperty = childProperty;
            ComparisonValueType = comparisonValueType;
        }
    }
}
