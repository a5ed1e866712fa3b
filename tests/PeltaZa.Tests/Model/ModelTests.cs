/*
 * Unit tests for the model helpers. They cover the create and update stamps and the reset of an
 * entity, and the relation and index builders as TestContact declares them. They also cover enum
 * description lookups, ISO week arithmetic and the error state of a mail queue. Each test builds
 * the objects it checks and shares none of them with the other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PeltaZa.Common.Model.Helper;
using PeltaZa.Common.Model.MicroService;
using PeltaZa.Common.Model.Model;
using PeltaZa.Common.Model.Model.Interface;
using Xunit;

namespace PeltaZa.Tests.Model
{
    public class ModelTests
    {
        [Fact]
        public void EntityStampsAreSetAndReset()
        {
            // Every field that ResetEntityData should clear starts with a non-default value, so
            // each assertion after the reset proves a change. LastName is set as a field that must
            // survive the reset.
            var contact = new TestContact { Id = 5, Guid = "g", IsDeleted = true, DeleteKey = 3, LastName = "Doe", Translations = new List<Translation> { new Translation() } };
            // Taken before the stamp, so CreatedDate >= before shows that the stamp is no earlier
            // than this UTC instant.
            var before = DateTime.UtcNow;

            contact.SetCreateFields("ann");
            Assert.Equal("ann", contact.CreatedBy);
            Assert.Equal("ann", contact.UpdatedBy);
            Assert.True(contact.CreatedDate >= before);

            // An update stamp changes only UpdatedBy, so CreatedBy stays "ann".
            contact.SetUpdateFields("bob");
            Assert.Equal("ann", contact.CreatedBy);
            Assert.Equal("bob", contact.UpdatedBy);

            // The reset clears identity, audit, deletion and translation data but keeps ordinary
            // fields such as LastName.
            contact.ResetEntityData();
            Assert.Equal(0, contact.Id);
            Assert.Null(contact.Guid);
            Assert.Null(contact.CreatedBy);
            Assert.Null(contact.UpdatedBy);
            Assert.False(contact.IsDeleted);
            Assert.Equal(0, contact.DeleteKey);
            Assert.Null(contact.Translations);
            Assert.Equal("Doe", contact.LastName);
        }

        [Fact]
        public void RelationBuilderRecordsLinksByRelatedType()
        {
            var relations = new TestContact().GetRelations();

            // Both country relations sit in one list, in the order TestContact declares them. The
            // logical foreign key comes first and is not a database relation. The database foreign
            // key comes second and carries the HasOne and WithMany navigation names.
            var countries = relations[typeof(TestCountry)];
            Assert.Equal(2, countries.Count);
            Assert.Equal(RelationType.ForeignKey, countries[0].RelationType);
            Assert.False(countries[0].IsDatabaseRelation);
            // The parent property is the related type's Id, and the child property is the
            // contact's own column.
            Assert.Equal(("Id", "PrivateCountryId"), (countries[0].PropertyLinks[0].ParentProperty, countries[0].PropertyLinks[0].ChildProperty));
            Assert.True(countries[1].IsDatabaseRelation);
            Assert.Equal("ProfessionalCountryId", countries[1].PropertyLinks.Single().ChildProperty);
            Assert.Equal("Country", countries[1].HasOneProperty);
            Assert.Equal("Contacts", countries[1].WithManyProperty);

            var attachments = relations[typeof(TestAttachment)];
            Assert.Equal(RelationType.Key, attachments[0].RelationType);
            Assert.Equal(("Id", "EntityId", ComparisonValueType.FieldValue), (attachments[0].PropertyLinks[0].ParentProperty, attachments[0].PropertyLinks[0].ChildProperty, attachments[0].PropertyLinks[0].ComparisonValueType));
            // A string constant comparison is stored with the compared property, SourceEntity, as
            // ParentProperty and the constant, "TestContact", as ChildProperty.
            Assert.Equal(("SourceEntity", "TestContact", ComparisonValueType.StringValue), (attachments[0].PropertyLinks[1].ParentProperty, attachments[0].PropertyLinks[1].ChildProperty, attachments[0].PropertyLinks[1].ComparisonValueType));
            // IsKeyOf called with false gives a ManyToMany relation whose link runs the other way,
            // from EntityId to Id.
            Assert.Equal(RelationType.ManyToMany, attachments[1].RelationType);
            Assert.Equal(("EntityId", "Id"), (attachments[1].PropertyLinks[0].ParentProperty, attachments[1].PropertyLinks[0].ChildProperty));
        }

        [Fact]
        public void IndexBuilderTakesSingleAndSeveralProperties()
        {
            var indexes = new TestContact().GetIndexes();

            // A single member gives a one-property index. An anonymous object gives its properties
            // in declared order, Code then CustomerId.
            Assert.Equal(new[] { "CustomerId" }, indexes[0].Properties);
            Assert.Equal(IndexType.Default, indexes[0].IndexType);
            Assert.Equal(new[] { "Code", "CustomerId" }, indexes[1].Properties);
            Assert.Equal(IndexType.IsUnique, indexes[1].IndexType);

            var builder = new IndexBuilder<TestContact>();
            // Selectors that are not plain property reads, such as arithmetic or a method call
            // inside an anonymous type, are refused with ArgumentException. IndexList stays empty,
            // so a refused call adds nothing.
            Assert.Throws<ArgumentException>(() => builder.AddIndex(c => c.CustomerId + 1));
            Assert.Throws<ArgumentException>(() => builder.AddIndex(c => new { Upper = c.Code.ToUpper() }));
            Assert.Empty(builder.IndexList);
        }

        [Fact]
        public void EnumsHelperReadsBothDescriptions()
        {
            // A missing [Description] gives null, while a missing [CustomDescription] gives an
            // empty string.
            Assert.Equal("Rouge", TestColor.Red.GetDescription());
            Assert.Null(TestColor.Green.GetDescription());
            Assert.Equal("Rood", TestColor.Red.GetCustomDescription());
            Assert.Equal(string.Empty, TestColor.Green.GetCustomDescription());

            Assert.Equal(TestColor.Red, EnumsHelper.GetValueFromDescription<TestColor>("Rouge"));
            // A member without a description is matched by its name. Red has one, so "Red" does
            // not match it, and the default Green is returned instead.
            Assert.Equal(TestColor.Green, EnumsHelper.GetValueFromDescription<TestColor>("Green"));
            Assert.Equal(TestColor.Red, EnumsHelper.GetValueFromCustomDescription<TestColor>("Rood"));
            Assert.Equal(TestColor.Green, EnumsHelper.GetValueFromCustomDescription("Blauw", TestColor.Green));
            Assert.Equal(TestColor.Green, EnumsHelper.GetValueFromDescription("Red", TestColor.Green));
            // Without a default, an unknown description throws ArgumentException. A type argument
            // that is not an enum throws InvalidOperationException.
            Assert.Throws<ArgumentException>(() => EnumsHelper.GetValueFromCustomDescription<TestColor>("Blauw"));
            Assert.Throws<InvalidOperationException>(() => EnumsHelper.GetValueFromDescription<int>("Rouge"));
        }

        [Fact]
        public void WeekHelperFollowsIsoWeeksAroundNewYear()
        {
            // ISO weeks start on Monday, and week 1 holds the first Thursday of the year. 1 Jan
            // 2021 is a Friday, so week 1 starts on 4 Jan. 1 Jan 2020 is a Wednesday, so week 1 of
            // 2020 starts on Mon 30 Dec 2019.
            Assert.Equal(new DateTime(2021, 1, 4), WeekHelper.FirstDateOfWeekIso8601(2021, 1));
            Assert.Equal(new DateTime(2020, 12, 28), WeekHelper.FirstDateOfWeekIso8601(2020, 53));
            Assert.Equal(new DateTime(2019, 12, 30), WeekHelper.FirstDateOfWeekIso8601(2020, 1));
            // The week number carries no year. Sunday 3 Jan 2021 still belongs to week 53 of 2020,
            // and 30 Dec 2019 to week 1 of 2020.
            Assert.Equal(53, WeekHelper.GetWeekOfYear(new DateTime(2021, 1, 3)));
            Assert.Equal(1, WeekHelper.GetWeekOfYear(new DateTime(2021, 1, 4)));
            Assert.Equal(1, WeekHelper.GetWeekOfYear(new DateTime(2019, 12, 30)));

            // ChangeTime replaces only the time of day; the date and the UTC Kind are kept.
            var changed = new DateTime(2009, 1, 11, 14, 53, 0, DateTimeKind.Utc).ChangeTime(10, 30, 0, 0);
            Assert.Equal(new DateTime(2009, 1, 11, 10, 30, 0, DateTimeKind.Utc), changed);
            Assert.Equal(DateTimeKind.Utc, changed.Kind);
        }

        [Fact]
        public void MailQueueSetErrorMarksBothStatusFields()
        {
            var queue = new MailQueue();
            // One call sets all three fields: the error text, the status enum and the status name
            // as text.
            queue.SetError("smtp down");

            Assert.Equal("smtp down", queue.ProcessingError);
            Assert.Equal(SendingStatus.Error, queue.StatusMail);
            Assert.Equal("Error", queue.StatusText);
        }
    }
}
