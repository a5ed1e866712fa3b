/*
 * Plans a delivery for a customer on a tour, keyed by day of week and delivery address, with an
 * integer OrderDelivery value.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CustomerDeliveryBase : BaseEntityBase
    {
        public int CustomerId { get; set; }
        public int TourId { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public int DeliveryAddressId { get; set; }
        /// <summary>
        /// No range or uniqueness check on OrderDelivery happens here.
        /// </summary>
        public int OrderDelivery { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
