/*
 * Abstract entity shape that adds only a name. Subclasses still have to implement the relation,
 * index and translated-field methods.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class BrandBase : BaseEntityBase
    {
		public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string Name { get; set; } 
        
        protected BrandBase()
        { 
        }

    }
}
