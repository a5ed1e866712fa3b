/*
 * Describes the shared fields of an attachment tied to an email by EmailId: file name, path, URL,
 * type, content id, size and optional dimensions. Concrete subclasses must supply the relation,
 * index and translated-field lists.
 */
using System;
using System.Collections.Generic;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Model;

public abstract class EmailAttachmentBase : BaseEntityBase, IEmailAttachment
{
    // Properties
    public int EmailId { get; set; }
    public string? FileName { get; set; }
    public string? Path { get; set; }
    public string? Url { get; set; }
    public UrlType UrlType { get; set; }
    public RedirectionType? RedirectionType { get; set; }

    public AttachmentType AttachmentType { get; set; }
    public string? ContentId { get; set; }
    public long Size { get; set; }

    /// <summary>
    /// Height and Width are nullable so an attachment without dimensions can leave them unset,
    /// unlike Size, which defaults to 0.
    /// </summary>
    public long? Height { get; set; }
    public long? Width { get; set; }
    
    // Relations
    public abstract override Dictionary<Type, List<Relation>> GetRelations();
    public abstract override List<EFIndex> GetIndexes();
    public abstract override List<TranslatedField> GetTranslatedFields();
}
