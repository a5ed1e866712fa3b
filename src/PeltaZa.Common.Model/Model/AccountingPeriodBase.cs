/*
 * Abstract entity shape for a company-scoped record with a code, an external code and a start and
 * end date. The relation, index and translated-field lists stay abstract for subclasses.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AccountingPeriodBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public int BillCompanyId { get; set; } 
        public string Code { get; set; } 
        public DateTime StartDate { get; set; } 
        public DateTime EndDate { get; set; } 
        public string ExternalCode { get; set; } 
        
        protected AccountingPeriodBase()
        { 
        }
    }
}
