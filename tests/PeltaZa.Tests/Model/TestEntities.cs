/*
 * Entities and an enum used by ModelTests. TestContact declares its relations and indexes through
 * RelationBuilder and IndexBuilder, and the tests read these declarations back. TestCountry and
 * TestAttachment serve as related types and declare nothing of their own. TestColor gives one
 * member with both kinds of description and one member with none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PeltaZa.Common.Model.Attributes;
using PeltaZa.Common.Model.Helper;
using PeltaZa.Common.Model.Model;

namespace PeltaZa.Tests.Model
{
    /// <summary>
    /// A contact as a consuming program declares it: relations and indexes through the builders.
    /// </summary>
    public class TestContact : ContactBase
    {
        public int CustomerId { get; set; }
        public TestCountry Country { get; set; }

        public override Dictionary<Type, List<Relation>> GetRelations()
        {
            var builder = new RelationBuilder<TestContact>();
            // This foreign key is recorded as a logical link only, not as a database relation.
            builder.AddLogicalForeignKey<TestCountry>(c => c.PrivateCountryId);
            builder.AddDataBaseForeignKey<TestCountry>(c => c.ProfessionalCountryId)
                .HasOne(c => c.Country)
                .WithMany(c => c.Contacts);
            // Besides EntityId, the attachment must have SourceEntity equal to the constant
            // "TestContact".
            builder.IsKeyOf<TestAttachment>(a => a.EntityId)
                .AddStringConstantComparison(nameof(TestContact), a => a.SourceEntity);
            // The false argument makes this a ManyToMany relation rather than a Key relation.
            builder.IsKeyOf<TestAttachment>(a => a.EntityId, false);
            return builder.RelationDictionary;
        }

        public override List<EFIndex> GetIndexes()
        {
            var builder = new IndexBuilder<TestContact>();
            builder.AddIndex(c => c.CustomerId, IndexType.Default);
            // An anonymous object indexes both properties together, in this order.
            builder.AddUniqueIndex(c => new { c.Code, c.CustomerId });
            return builder.IndexList;
        }

        public override List<TranslatedField> GetTranslatedFields() => new List<TranslatedField>();
    }

    public class TestCountry : CountryBase
    {
        public ICollection<TestContact> Contacts { get; set; }

        public override Dictionary<Type, List<Relation>> GetRelations() => new Dictionary<Type, List<Relation>>();
        public override List<EFIndex> GetIndexes() => new List<EFIndex>();
        public override List<TranslatedField> GetTranslatedFields() => new List<TranslatedField>();
    }

    public class TestAttachment : AttachmentEntityBase
    {
        public override Dictionary<Type, List<Relation>> GetRelations() => new Dictionary<Type, List<Relation>>();
        public override List<EFIndex> GetIndexes() => new List<EFIndex>();
        public override List<TranslatedField> GetTranslatedFields() => new List<TranslatedField>();
    }

    public enum TestColor
    {
        /// <summary>
        /// Red carries both descriptions, while Green carries none, so the tests can check the
        /// fallbacks.
        /// </summary>
        [Description("Rouge")]
        [CustomDescription("Rood")]
        Red,
        Green
    }
}
