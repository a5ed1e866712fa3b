/*
 * Abstract entity shape that adds only a name to the common entity fields. Subclasses must still
 * provide relations, indexes and translated fields.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class ActivityBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string Name { get; set; } 
        
        protected ActivityBase()
        { 
        }
    }
}
