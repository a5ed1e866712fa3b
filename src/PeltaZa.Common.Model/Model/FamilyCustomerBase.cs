/*
 * Holds a named, coded customer family with an Amount. Subclasses must provide the relation, index
 * and translated-field metadata.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model;

public abstract class FamilyCustomerBase : BaseEntityBase
{
    public string Name { get; set; } = null!;
    public string Code { get; set; } = null!;
    public decimal Amount { get; set; }
    
    
    public abstract override Dictionary<Type, List<Relation>> GetRelations();
    public abstract override List<EFIndex> GetIndexes();
    public abstract override List<TranslatedField> GetTranslatedFields();
}
