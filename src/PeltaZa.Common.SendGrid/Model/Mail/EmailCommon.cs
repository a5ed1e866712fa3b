/*
 * Mail record implementing IEmail. It holds audit and soft-delete fields, the message content and
 * addresses, delivery tracking against the provider, and lists of contacts and attachments. Each
 * of the three interface methods returns a new empty collection.
 */
using System;
using System.Collections.Generic;
using PeltaZa.Common.Model.Model;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.SendGrid.Model.Mail
{
    public class EmailCommon : IEmail
    {
        #region properties

        public int Id { get; set; }
        public string Guid { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        /// <summary>
        /// Nullable so a record that is not deleted has no date; IsDeleted carries the flag
        /// separately.
        /// </summary>
        public DateTime? DeletedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public string DeletedBy { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDisabled { get; set; }
        public string OriginKey { get; set; }
        public int DeleteKey { get; set; }

        public string Subject { get; set; }
        public string BodyHtml { get; set; }
        public string BodyText { get; set; }
        public string FromName { get; set; }
        public string FromEmailAddress { get; set; }
        public string ReplyToName { get; set; }
        public string ReplyToEmailAddress { get; set; }
        public int? EmployeeId { get; set; }
        public string SourceEntity { get; set; }
        public int? EntityId { get; set; }
        public string ProviderReference { get; set; }
        /// <summary>
        /// Status is a raw number with StatusText beside it, kept apart from the SendingStatus and
        /// ProcessingStatus enums below.
        /// </summary>
        public int Status { get; set; }
        public string StatusText { get; set; }
        public string Response { get; set; }
        public string ProviderApiKey { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public SendingStatus SendingStatus { get; set; }
        public ProcessingStatus ProcessingStatus { get; set; }
        public string ProcessingError { get; set; }

        /// <summary>
        /// Recipients are held here rather than in single To fields, and each contact carries its
        /// own EmailContactType.
        /// </summary>
        public List<EmailContactCommon> Contacts { get; set; }

        public List<EmailAttachmentCommon> Attachments { get; set; }

        #endregion

        /// <summary>
        /// A mail record sent through SendGrid has no relations, indexes or translated fields.
        /// </summary>
        public Dictionary<Type, List<Relation>> GetRelations() => new Dictionary<Type, List<Relation>>();

        /// <summary>
        /// A new list is built on every call, so a caller that adds to it changes nothing stored on
        /// the record.
        /// </summary>
        public List<EFIndex> GetIndexes() => new List<EFIndex>();

        public List<TranslatedField> GetTranslatedFields() => new List<TranslatedField>();
    }
}
