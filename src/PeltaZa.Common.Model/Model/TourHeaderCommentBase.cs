/*
 * Abstract entity holding a comment and document number tied to a required TourHeaderId, with
 * optional links by delivery-address and order-header ids.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class TourHeaderCommentBase : BaseEntityBase
    {
        #region Properties

        public int TourHeaderId { get; set; }

        /// <summary>
        /// Nullable, unlike TourHeaderId, so a comment need not reference one.
        /// </summary>
        public int? DeliveryAddressId { get; set; }

        public int? OrderHeaderId { get; set; }

        public string DocumentNumber { get; set; }

        public string Comment { get; set; }

        #endregion Properties

        #region Navigation Properties

        #endregion Navigation Properties

        #region Non-mapped Properties

        #endregion Non-mapped Properties

        #region Methods

        /// <summary>
        /// Redeclared abstract, forcing each concrete subclass to supply its own relations, indexes
        /// and translated fields.
        /// </summary>
        public override abstract Dictionary<Type, List<Relation>> GetRelations();

        public override abstract List<EFIndex> GetIndexes();

        public override abstract List<TranslatedField> GetTranslatedFields();

        #endregion Methods
    }
}
