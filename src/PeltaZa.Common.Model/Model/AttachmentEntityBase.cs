/*
 * Extends AttachmentBase rather than BaseEntityBase and adds a source entity name and entity id.
 * The three metadata methods stay abstract, so each concrete subclass defines them.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AttachmentEntityBase : AttachmentBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string SourceEntity { get; set; } 
        public int EntityId { get; set; } 
        
        protected AttachmentEntityBase()
        { 
        }
    }
}
