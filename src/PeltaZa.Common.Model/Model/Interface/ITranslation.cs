/*
 * Contract for one translated field value, keyed by table, source entity, entity id, field name
 * and Language.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface ITranslation 
    {
        public int TableId { get; set; }
        public string SourceEntity { get; set; }

        public Language Language { get; set; }

        public string FieldName { get; set; }
        public int EntityId { get; set; }
        public string FieldValue { get; set; }
    }

}
