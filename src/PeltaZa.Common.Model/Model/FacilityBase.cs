/*
 * Defines a facility record with code, name, type, level, pricing and invoicing fields. It also
 * holds optional links by id to day-off, category, bill company and VAT records, plus a required
 * AccountId. Subclasses must supply the relation, index and translated-field lists.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model;

public abstract class FacilityBase : BaseEntityBase
{
    public string Code { get; set; } = null!;
    public string Name { get; set; } = null!;
    public FacilityType FacilityType { get; set; }
    public string? Description { get; set; }
    public short Level { get; set; }
    public decimal Price { get; set; }
    public decimal Cost { get; set; }
    public bool ToInvoice { get; set; }
    public string? BackgroundColor { get; set; }
    /// <summary>
    /// FlatRate sits next to the UseFlatRate flag, and nothing in this class ties the two together.
    /// </summary>
    public decimal FlatRate { get; set; }
    public bool UseFlatRate { get; set; }
    public int? DayOffId { get; set; }
    public int? CategoryId { get; set; }
    public int AccountId { get; set; }
    public int? BillCompanyId { get; set; }
    public int? VatId { get; set; }

    public abstract override Dictionary<Type, List<Relation>> GetRelations();

    public abstract override List<EFIndex> GetIndexes();

    public abstract override List<TranslatedField> GetTranslatedFields();
}
