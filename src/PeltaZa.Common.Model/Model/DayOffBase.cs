/*
 * Stores a named day off with its AbsenceType; beyond these two values, it only redeclares the
 * metadata methods abstract for concrete types.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class DayOffBase : BaseEntityBase
    {
        public string Name { get; set; }
        public AbsenceType AbsenceType { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
