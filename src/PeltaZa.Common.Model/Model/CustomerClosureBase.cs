/*
 * Records a closure period for one delivery address, running from StartDate to EndDate, with a
 * free comment.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CustomerClosureBase : BaseEntityBase
    {
        public int DeliveryAddressId { get; set; }
        /// <summary>
        /// Nothing here checks that StartDate is not after EndDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Comment { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
