/*
 * Abstract entity shape that adds a name, IBAN and BIC, all held as strings, to the common entity
 * fields. Subclasses must supply the relation, index and translated-field lists.
 */
using System.Collections.Generic;
using System;
using PeltaZa.Common.Model.Model;

namespace PeltaZa.Common.Model.Model
{
    public abstract class BankAccountBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string Name { get; set; } 
        public string Iban { get; set; } 
        public string Bic { get; set; } 
        
        protected BankAccountBase()
        { 
        }
    }
}
