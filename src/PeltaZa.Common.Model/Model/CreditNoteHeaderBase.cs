/*
 * Extends DocumentSaleHeaderBase with one nullable InvoiceHeaderId, so a credit note header may or
 * may not point at an invoice header.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class CreditNoteHeaderBase : DocumentSaleHeaderBase
    {
        public int? InvoiceHeaderId { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
