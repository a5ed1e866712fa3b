/*
 * Abstract entity base for a unit with a name, a UnitType, two flags and an optional ratio. It
 * forces concrete subclasses to supply their relations, indexes and translated fields.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model {
    public abstract class UnitBase : BaseEntityBase {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
        public abstract override List<EFIndex> GetIndexes();
        public abstract override List<TranslatedField> GetTranslatedFields();

        public string Name { get; set; }
        public UnitType UnitType { get; set; }
        public bool IsReferenceUnit { get; set; }
        public bool IsSystemUnit { get; set; }
        /// <summary>
        /// Nullable, so a unit may have no ratio set.
        /// </summary>
        public decimal? ReferenceUnitRatio { get; set; }
    }
}
