/*
 * Plain, non-abstract record of a change to one field of a source row. It keeps the old and new
 * values as strings, an integer action code and a checked flag.
 */
using System;

namespace PeltaZa.Common.Model.Model
{
    public class Audit
    {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string SourceEntity { get; set; }
        public int SourceId { get; set; }
        public string FieldName { get; set; }
        public int Action { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public bool Checked { get; set; }
    }
}
