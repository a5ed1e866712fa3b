/*
 * Lists a product, with an optional variant, for one customer delivery, giving the quantity
 * delivered and an optional minimum stock.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CustomerDeliveryProductBase : BaseEntityBase
    {
        public int CustomerDeliveryId { get; set; }
        public int ProductId { get; set; }
        public int? VariantId { get; set; }
        /// <summary>
        /// MinimumStock is a nullable decimal, so an unset minimum stays distinct from 0.
        /// </summary>
        public decimal? MinimumStock { get; set; }
        public decimal QuantityDelivery { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
