/*
 * Holds one translated value: the field FieldName of entity EntityId of SourceEntity, in one
 * Language, as FieldValue.
 */
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Model
{
    public class Translation : ITranslation
    {
        public int TableId { get; set; }
        public string SourceEntity { get; set; }
        public Language Language { get; set; }
        public string FieldName { get; set; }
        public int EntityId { get; set; }
        public string FieldValue { get; set; }
    }
}
