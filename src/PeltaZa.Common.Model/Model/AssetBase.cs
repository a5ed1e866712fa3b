/*
 * Abstract entity shape that adds a code, name, description and comment to the common entity
 * fields. Subclasses must implement the relation, index and translated-field lists that stay
 * abstract here.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AssetBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string Code { get; set; } 
        public string Name { get; set; } 
        public string Description { get; set; } 
        public string Comment { get; set; } 
        
        protected AssetBase()
        { 
        }
    }
}
