/*
 * Pairs FamilyProductId with FamilyCustomerId and stores an Amount for that pair. Subclasses
 * provide the relation, index and translated-field metadata.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model;

public abstract class FamilyProductCustomerBase : BaseEntityBase
{
    public int FamilyProductId { get; set; }
    public int FamilyCustomerId { get; set; }
    public decimal Amount { get; set; }

    
    
    public abstract override Dictionary<Type, List<Relation>> GetRelations();
    public abstract override List<EFIndex> GetIndexes();
    public abstract override List<TranslatedField> GetTranslatedFields();
}
