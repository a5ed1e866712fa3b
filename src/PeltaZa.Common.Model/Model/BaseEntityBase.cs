/*
 * Common root for entities, holding identity, audit dates and user names, soft-delete and disable
 * flags, and translations; relations, indexes and translated fields are left abstract. The
 * constructor sets both dates to UTC now. ResetEntityData does the same and also clears identity,
 * audit, flag and translation data, while subclass fields stay untouched. SetCreateFields calls
 * SetUpdateFields, so a created entity also carries update data.
 */
using PeltaZa.Common.Model.Model.Interface;
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    [Serializable]
    public abstract class BaseEntityBase : IAnyEntity
    {
        public abstract Dictionary<Type, List<Relation>> GetRelations();
        public abstract List<EFIndex> GetIndexes();
        public abstract List<TranslatedField> GetTranslatedFields();

        public int Id { get; set; }
        public string Guid { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public DateTime? DeletedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public string DeletedBy { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDisabled { get; set; }
        public string OriginKey { get; set; }
        public int DeleteKey { get; set; }

        public List<Translation> Translations { get; set; }

        protected BaseEntityBase()
        {
            CreatedDate = DateTime.UtcNow;
            UpdatedDate = DateTime.UtcNow;
            DeletedDate = null;
        }

        public virtual void ResetEntityData()
        {
            Id = 0;
            // Guid is set to null, not regenerated; nothing in this class assigns a new one.
            Guid = null;
            CreatedDate = DateTime.UtcNow;
            UpdatedDate = DateTime.UtcNow;
            DeletedDate = null;
            CreatedBy = null;
            UpdatedBy = null;
            DeletedBy = null;
            IsDeleted = false;
            IsDisabled = false;
            DeleteKey = 0;
            OriginKey = null;
            // The list itself is dropped, not emptied, so a caller must create a new list before
            // adding translations.
            Translations = null;
        }

        public virtual void SetUpdateFields(string userName)
        {
            UpdatedDate = DateTime.UtcNow;
            UpdatedBy = userName;
        }

        public virtual void SetCreateFields(string userName)
        {
            CreatedDate = DateTime.UtcNow;
            // Calling SetUpdateFields last makes UpdatedBy equal CreatedBy. Because the call is
            // virtual, any override of SetUpdateFields also runs here.
            CreatedBy = userName;
            SetUpdateFields(userName);
        }
    }
}
