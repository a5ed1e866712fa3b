/*
 * Abstract entity shape holding a company id, code, name, document type, external code, prefix and
 * two counter values. Concrete subclasses must supply the relation, index and translated-field
 * metadata that BaseEntityBase declares abstract.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AccountingBookBase : BaseEntityBase
    {
        /// <summary>
        /// Re-declared abstract, so each concrete subclass, not this layer, must define its
        /// relations.
        /// </summary>
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public int BillCompanyId { get; set; } 
        public string Code { get; set; } 
        public string Name { get; set; } 
        public DocumentType DocumentType { get; set; } 
        public string ExternalCode { get; set; } 
        public int CounterInitial { get; set; } 
        public bool LinkToAccount { get; set; } 
        public Prefix Prefix { get; set; } 
        public int CounterCustomPrefix { get; set; } 
        
        protected AccountingBookBase()
        { 
        }
    }
}
