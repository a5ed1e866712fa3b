/*
 * Holds the shared values of a contract: code, name, description, and cost and price as decimals.
 * AccountId, VatId and PaymentTermId are nullable and so optional, while PeriodicityId is a plain
 * int that defaults to 0.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class ContractBase : BaseEntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public int? AccountId { get; set; }
        public int? VatId { get; set; }
        public int? PaymentTermId { get; set; }
        public int PeriodicityId { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
