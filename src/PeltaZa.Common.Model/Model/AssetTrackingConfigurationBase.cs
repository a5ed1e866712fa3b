/*
 * Abstract entity shape that pairs a tracking type with an optional entity reference (a name
 * string plus a nullable id). It also holds a periodicity kept as text and an optional advance
 * warning delay. Subclasses supply the metadata lists.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AssetTrackingConfigurationBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string SourceEntity { get; set; } 
        public int? EntityId { get; set; } 
        public int AssetTrackingTypeId { get; set; } 
        public string Periodicity { get; set; } 
        public int? AdvanceWarningDelay { get; set; } 
        
        protected AssetTrackingConfigurationBase()
        { 
        }
    }
}
