/*
 * Abstract entity shape that ties a book (by id and code) and a period (by id and code) to a
 * company. It also holds a prefix, a current counter, the counter's initial and maximum values,
 * and a start and end date. Subclasses supply the metadata methods.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AccountingCounterBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public int BillCompanyId { get; set; } 
        public int AccountingBookId { get; set; } 
        public string AccountingBookCode { get; set; } 
        public int AccountingPeriodId { get; set; } 
        public string AccountingPeriodCode { get; set; } 
        public Prefix Prefix { get; set; } 
        /// <summary>
        /// Nothing in this class keeps Counter between CounterInitial and CounterMax.
        /// </summary>
        public int Counter { get; set; } 
        public int CounterInitial { get; set; } 
        public int CounterMax { get; set; } 
        public DateTime StartDate { get; set; } 
        public DateTime EndDate { get; set; } 
        
        protected AccountingCounterBase()
        { 
        }
    }
}
