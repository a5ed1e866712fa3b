using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model.Interface
{
    /// <summary>
    /// Common contract for every stored record: identity, audit stamps, soft-delete and disable
    /// flags, plus relation, index and translation metadata.
    /// </summary>
    public interface IAnyEntity
    {
        int Id { get; set; }
        string Guid { get; set; }

        DateTime CreatedDate { get; set; }
        DateTime UpdatedDate { get; set; }
        DateTime? DeletedDate { get; set; }

        string CreatedBy { get; set; }
        string UpdatedBy { get; set; }
        string DeletedBy { get; set; }

        /// <summary>
        /// Soft delete keeps the row; IsDeleted sits beside DeletedDate and DeletedBy, which stay
        /// null until deletion.
        /// </summary>
        bool IsDeleted { get; set; }
        bool IsDisabled { get; set; }

        string OriginKey { get; set; }
        int DeleteKey { get; set; }

        // Relations - returns all Relations of the entity
        Dictionary<Type, List<Relation>> GetRelations();

        // indexes of the entity
        List<EFIndex> GetIndexes();

        // Fields to be translated in TranslatedField table
        List<TranslatedField> GetTranslatedFields();
    }
}
