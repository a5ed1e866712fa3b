/*
 * Holds a customer-specific decimal Amount for a product, a variant or a product family. All three
 * ids are nullable, and nothing here requires that any one of them, or only one, is set.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CustomerRateBase : BaseEntityBase
    {
        public int CustomerId { get; set; }
        public int? ProductId { get; set; }
        public int? VariantId { get; set; }
        public int? FamilyProductId { get; set; }
        public decimal Amount { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
