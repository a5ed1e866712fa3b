/*
 * Models one contact of an email, linked by EmailId, with a name, address, EmailContactType and
 * optional source-entity pointer. Subclasses supply the relation, index and translated-field
 * lists.
 */
using System;
using System.Collections.Generic;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Model;

public abstract class EmailContactBase : BaseEntityBase, IEmailContact
{
    // Properties
    public int EmailId { get; set; }
    public string Name { get; set; } = null!;
    public string EmailAddress { get; set; } = null!;
    public EmailContactType Type { get; set; }
    public string? SourceEntity { get; set; }
    public int? EntityId { get; set; }
    
    // Relations
    public abstract override Dictionary<Type, List<Relation>> GetRelations();
    public abstract override List<EFIndex> GetIndexes();
    public abstract override List<TranslatedField> GetTranslatedFields();
}
