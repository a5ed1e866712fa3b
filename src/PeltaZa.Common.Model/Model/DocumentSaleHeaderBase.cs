using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Abstract base for the header of a sale document; subclasses supply relations, indexes and
    /// translations.
    /// </summary>
    public abstract class DocumentSaleHeaderBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
