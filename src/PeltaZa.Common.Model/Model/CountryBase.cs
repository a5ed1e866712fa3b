/*
 * Stores a country as an ISO code string and a name; the metadata methods stay abstract, so each
 * concrete country type supplies its own.
 */
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CountryBase : BaseEntityBase
    {
        public string CountryIso { get; set; }

        public string Name { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
