/*
 * PropertyLink comparison kinds; builders set FieldValue for property pairs and StringValue for
 * constants.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum ComparisonValueType
    {
        FieldValue = 0,
        StringValue = 1,
        NumericValue = 2,
    }
}
