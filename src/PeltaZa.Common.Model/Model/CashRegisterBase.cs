/*
 * Abstract entity shape with a name and an owner given by both an id and a name. The metadata
 * lists inherited from BaseEntityBase stay abstract for subclasses.
 */
using System;
using System.Collections.Generic;
using PeltaZa.Common.Model.Model.Interface;
using PeltaZa.Common.Model.Model;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CashRegisterBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        public string Name { get; set; }
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }

        protected CashRegisterBase()
        { 
        }
    }
}
