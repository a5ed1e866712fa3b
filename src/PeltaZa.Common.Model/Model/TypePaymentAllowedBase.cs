/*
 * Abstract entity base that ties a payment type to cash register, account and accounting book ids.
 * It re-declares the relation, index and translated-field methods as abstract, so each concrete
 * subclass must supply them.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model {
    public abstract class TypePaymentAllowedBase : BaseEntityBase {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
        public abstract override List<EFIndex> GetIndexes();
        public abstract override List<TranslatedField> GetTranslatedFields();

        public PaymentTypeEnum PaymentType { get; set; }
        public int CashRegisterId { get; set; }
        public int AccountId { get; set; }
        public int AccountingBookId { get; set; }
    }
}
