/*
 * Abstract entity shape that adds a name, description and code to the common entity fields,
 * leaving relations, indexes and translated fields to concrete subclasses.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CategoryBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string Name { get; set; } 
        public string Description { get; set; } 
        public string Code { get; set; } 
        
        protected CategoryBase()
        { 
        }
    }
}
