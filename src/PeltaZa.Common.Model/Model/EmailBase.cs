/*
 * Holds the common fields of an email record: subject and bodies, sender and reply-to, an optional
 * link to a source entity, provider delivery data, and separate processing and sending states with
 * their errors. GetRelations, GetIndexes and GetTranslatedFields are declared abstract again, so
 * every concrete subclass must implement them.
 */
using System;
using System.Collections.Generic;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Model;

public abstract class EmailBase : BaseEntityBase, IEmail, IAnyEntity
{
    // Properties
    public string Subject { get; set; } = null!;
    /// <summary>
    /// BodyHtml, like Subject, FromName and FromEmailAddress, starts as null despite its
    /// non-nullable type. The null! only silences the compiler warning, so callers must set it
    /// before use.
    /// </summary>
    public string BodyHtml { get; set; } = null!;
    public string? BodyText { get; set; }
    public string FromName { get; set; } = null!;
    public string FromEmailAddress { get; set; } = null!;
    public string? ReplyToName { get; set; }
    public string? ReplyToEmailAddress { get; set; }
    public string? SourceEntity { get; set; }
    public int? EntityId { get; set; }
    public string? ProviderReference { get; set; }
    public int Status { get; set; }
    public string? StatusText { get; set; }
    public string? Response { get; set; }
    public DateTime? DeliveryDate { get; set; }
    public int? EmployeeId { get; set; }
    public ProcessingStatus ProcessingStatus { get; set; }
    public string? ProcessingError { get; set; }
    public SendingStatus SendingStatus { get; set; }
    public string? SendingError { get; set; }
    public string? ProviderApiKey { get; set; }
    
    // Relations
    public abstract override Dictionary<Type, List<Relation>> GetRelations();
    public abstract override List<EFIndex> GetIndexes();
    public abstract override List<TranslatedField> GetTranslatedFields();
}
