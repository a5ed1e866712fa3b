/*
 * Defines a stored email template per Language, with name, subject and HTML content tied to a
 * source entity. Subclasses supply the relation, index and translated-field metadata.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model;

public abstract class EmailTemplateBase : BaseEntityBase
{
    // Properties
    public Language Language { get; set; }
    public string? SourceEntity { get; set; }
    /// <summary>
    /// Required here, unlike the nullable EntityId on emails and contacts.
    /// </summary>
    public int EntityId { get; set; }
    public string Name { get; set; } = null!;
    public string Subject { get; set; } = null!;
    public string ContentHtml { get; set; } = null!;
    
    // Relations
    public abstract override Dictionary<Type, List<Relation>> GetRelations();
    public abstract override List<EFIndex> GetIndexes();
    public abstract override List<TranslatedField> GetTranslatedFields();
}
