/*
 * Abstract entity shape that adds a unit id, name and code to the common entity fields. Relations,
 * indexes and translated fields are left to subclasses.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AssetTrackingTypeBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public int UnitId { get; set; } 
        public string Name { get; set; } 
        public string Code { get; set; } 
        
        protected AssetTrackingTypeBase()
        { 
        }
    }
}
