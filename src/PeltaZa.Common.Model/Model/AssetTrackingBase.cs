/*
 * Abstract entity shape for a measured record that points at another entity through a name string
 * plus an id. It also holds employee, tracking type and unit ids and an optional attachment count.
 * Subclasses supply the metadata.
 */
using System;
using System.Collections.Generic;
using PeltaZa.Common.Model.Model;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AssetTrackingBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string SourceEntity { get; set; }
        public int EntityId { get; set; }
        public int EmployeeId { get; set; }
        public int AssetTrackingTypeId { get; set; }
        public string Name { get; set; }
        public int Measure { get; set; }
        public int UnitId { get; set; }
        public int? NumberOfAttachment { get; set; }

        protected AssetTrackingBase()
        {
        }
    }
}
