/*
 * Adds customer-specific dates and links to ContractBase: CustomerId and ContractId are required
 * ints, while the invoice end date and the disable date are nullable.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CustomerContractBase : ContractBase
    {
        /// <summary>
        /// Non-nullable dates default to DateTime.MinValue if never set, and nothing in this type
        /// advances NextInvoiceDate.
        /// </summary>
        public DateTime NextInvoiceDate { get; set; }

        public DateTime? EndInvoiceDate { get; set; }

        /// <summary>
        /// Début de validité du contrat
        /// </summary>
        public DateTime ValidityStartDate { get; set; }

        /// <summary>
        /// Fin de validité du contrat
        /// </summary>
        public DateTime ValidityEndDate { get; set; }

        public bool IsContractFixed { get; set; }

        public int CustomerId { get; set; }

        public int ContractId { get; set; }

        /// <summary>
        /// No rule here links DisableDate to ValidityEndDate.
        /// </summary>
        public DateTime? DisableDate { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
