/*
 * Links an amount between two records, each named by an entity string and an id: SourceEntity with
 * EntityId, and DestinationEntity with DestinationId. InputId and OutputId are also required.
 */
using System;
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public abstract class DetailPaymentBase : BaseEntityBase
    {
        /// <summary>
        /// The entity names are free strings, and no check here ties them to real types.
        /// </summary>
        public string SourceEntity { get; set; }
        public int EntityId { get; set; }
        public string DestinationEntity { get; set; }
        public int DestinationId { get; set; }
        public decimal Amount { get; set; }
        public int InputId { get; set; }
        public int OutputId { get; set; }

        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
