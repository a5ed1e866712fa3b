/*
 * Records an exception for a customer's delivery address on one ExceptionDate, with a free-text
 * Reason.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class DeliveryAddressExceptionBase : BaseEntityBase
    {
        public int CustomerId { get; set; }

        /// <summary>
        /// Both ids are required ints; nothing here checks that the address belongs to the
        /// customer.
        /// </summary>
        public int DeliveryAddressId { get; set; }

        public DateTime ExceptionDate { get; set; }

        public string Reason { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
