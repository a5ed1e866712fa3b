/*
 * Abstract entity base that pairs a ProductId with a UnitId through a decimal ConversionFactor and
 * a UnitBase flag. Subclasses must supply their relations, indexes and translated fields.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model {
    public abstract class UnitProductBase : BaseEntityBase {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
        public abstract override List<EFIndex> GetIndexes();
        public abstract override List<TranslatedField> GetTranslatedFields();

        public int ProductId { get; set; }
        public int UnitId { get; set; }
        public bool UnitBase { get; set; }
        public decimal ConversionFactor { get; set; }
    }
}
