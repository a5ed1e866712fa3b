/*
 * Abstract entity base for a stored width and height, keyed by component, billing company and
 * employee. Subclasses must supply their relations, indexes and translated fields.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model {
    public abstract class WindowBase : BaseEntityBase {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
        public abstract override List<EFIndex> GetIndexes();
        public abstract override List<TranslatedField> GetTranslatedFields();

        /// <summary>
        /// Built afresh on each read. For example, Component "Orders", BillCompanyId 3 and
        /// EmployeeId 7 give "Orders_WINDOW_3_7".
        /// </summary>
        public string Key => $"{Component}_WINDOW_{BillCompanyId}_{EmployeeId}";
        public string Component { get; set; }
        public int BillCompanyId { get; set; }
        public int EmployeeId { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
