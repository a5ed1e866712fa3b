/*
 * Collects the relations of one parent entity type, grouped by related entity type, and starts
 * each one fluently. Every AddLogicalForeignKey, AddDataBaseForeignKey and IsKeyOf call builds a
 * Relation with an empty PropertyLink list and files it through AddRelation, which also makes it
 * CurrentRelation. The call then returns a navigation builder over this same instance, whose
 * methods append links to that relation. Starting another relation moves CurrentRelation, so a
 * relation's links must be added before the next one is started. Overloads that take a key lambda
 * add the first link themselves by pairing it with an Id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using FluentValidation.Internal;
using PeltaZa.Common.Model.Helper;
using PeltaZa.Common.Model.Model;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Helper
{
    public class RelationBuilder<TParent> where TParent : IAnyEntity
    {
        /// <summary>
        /// Keyed by the related entity type; each list keeps relations in the order they were
        /// added, so two relations to the same type are both kept.
        /// </summary>
        public Dictionary<Type, List<Relation>> RelationDictionary { get; set; }
        /// <summary>
        /// Null until the first relation is started; every navigation builder method writes through
        /// it.
        /// </summary>
        public Relation CurrentRelation { get; set; }

        public RelationBuilder()
        {
            RelationDictionary = new Dictionary<Type, List<Relation>>();
        }

        /// <summary>
        /// Appends to the existing list for TRelatedEntity or creates a new one; two
        /// IsKeyOf&lt;Order&gt; calls leave one Order entry holding two relations. The generic
        /// argument alone chooses the key.
        /// </summary>
        private Relation AddRelation<TRelatedEntity>(Relation relation) where TRelatedEntity : IAnyEntity
        {
            // Set before filing so the builder returned by the caller targets this relation.
            CurrentRelation = relation;
            if (RelationDictionary.ContainsKey(typeof(TRelatedEntity)))
                RelationDictionary[typeof(TRelatedEntity)].Add(CurrentRelation);
            else
                RelationDictionary.Add(typeof(TRelatedEntity), new List<Relation> { CurrentRelation });

            return CurrentRelation;
        }

        /// <summary>
        /// If the foreign key can be null
        /// </summary>
        /// <returns></returns>
        public ForeignKeyNavigationBuilder<TParent, TRelatedEntity> AddLogicalForeignKey<TRelatedEntity>() where TRelatedEntity : IAnyEntity
        {
            // No link is added here; the caller supplies links through the returned builder's
            // AddPropertyComparison.
            var relation = new Relation(new List<PropertyLink>(), RelationType.ForeignKey);
            AddRelation<TRelatedEntity>(relation);
            return new ForeignKeyNavigationBuilder<TParent, TRelatedEntity>(this);
        }

        /// <summary>
        /// Foreign key can't be null
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public ForeignKeyNavigationBuilder<TParent, TRelatedEntity> AddLogicalForeignKey<TRelatedEntity>(Expression<Func<TParent, int>> expression) where TRelatedEntity : IAnyEntity
        {
            var relation = new Relation(new List<PropertyLink>(), RelationType.ForeignKey);
            AddRelation<TRelatedEntity>(relation);
            var builder = new ForeignKeyNavigationBuilder<TParent, TRelatedEntity>(this);
            // Pairs the parent's int key with the related Id; p => p.CustomerId stores (Id,
            // CustomerId) in the ForeignKeyNavigationBuilder order.
            return builder.AddPropertyComparison(expression, p => p.Id);
        }

        /// <summary>
        ///  Foreign key can be null
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public ForeignKeyNavigationBuilder<TParent, TRelatedEntity> AddLogicalForeignKey<TRelatedEntity>(Expression<Func<TParent, int?>> expression) where TRelatedEntity : IAnyEntity
        {
            var relation = new Relation(new List<PropertyLink>(), RelationType.ForeignKey);
            AddRelation<TRelatedEntity>(relation);
            var builder = new ForeignKeyNavigationBuilder<TParent, TRelatedEntity>(this);
            // Same as the int overload: only the member name is stored, so the key's nullability
            // leaves no trace in the link.
            return builder.AddPropertyComparison(expression, p => p.Id);
        }

        /// <summary>
        /// If the foreign key can be null
        /// </summary>
        /// <returns></returns>
        public DatabaseForeignKeyNavigationBuilder<TParent, TRelatedEntity> AddDataBaseForeignKey<TRelatedEntity>() where TRelatedEntity : IAnyEntity
        {
            // Passes true as the third Relation argument, which the logical foreign key methods
            // never do, and returns the builder that also offers HasOne, WithMany and WithOne.
            var relation = new Relation(new List<PropertyLink>(), RelationType.ForeignKey, true);
            AddRelation<TRelatedEntity>(relation);
            return new DatabaseForeignKeyNavigationBuilder<TParent, TRelatedEntity>(this);
        }

        /// <summary>
        /// Foreign key can't be null
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public DatabaseForeignKeyNavigationBuilder<TParent, TRelatedEntity> AddDataBaseForeignKey<TRelatedEntity>(Expression<Func<TParent, int>> expression) where TRelatedEntity : IAnyEntity
        {
            var relation = new Relation(new List<PropertyLink>(), RelationType.ForeignKey, true);
            AddRelation<TRelatedEntity>(relation);
            var builder = new DatabaseForeignKeyNavigationBuilder<TParent, TRelatedEntity>(this);
            // Pairs the parent key with the related Id, as in the logical overloads.
            return builder.AddPropertyComparison(expression, p => p.Id);
        }

        /// <summary>
        ///  Foreign key can be null
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public DatabaseForeignKeyNavigationBuilder<TParent, TRelatedEntity> AddDataBaseForeignKey<TRelatedEntity>(Expression<Func<TParent, int?>> expression) where TRelatedEntity : IAnyEntity
        {
            var relation = new Relation(new List<PropertyLink>(), RelationType.ForeignKey, true);
            AddRelation<TRelatedEntity>(relation);
            var builder = new DatabaseForeignKeyNavigationBuilder<TParent, TRelatedEntity>(this);
            return builder.AddPropertyComparison(expression, p => p.Id);
        }

        public KeyNavigationBuilder<TParent, TRelatedEntity> IsKeyOf<TRelatedEntity>(bool isMandatory = true) where TRelatedEntity : IAnyEntity
        {
            // true gives Key and false gives ManyToMany; that choice later decides the order in
            // which KeyNavigationBuilder stores each pair.
            var relationType = isMandatory ? RelationType.Key : RelationType.ManyToMany;
            var relation = new Relation(new List<PropertyLink>(), relationType);
            AddRelation<TRelatedEntity>(relation);
            return new KeyNavigationBuilder<TParent, TRelatedEntity>(this);
        }

        public KeyNavigationBuilder<TParent, TRelatedEntity> IsKeyOf<TRelatedEntity>(Expression<Func<TRelatedEntity, int?>> expression, bool isMandatory = true) where TRelatedEntity : IAnyEntity
        {
            var relationType = isMandatory ? RelationType.Key : RelationType.ManyToMany;
            var relation = new Relation(new List<PropertyLink>(), relationType);
            AddRelation<TRelatedEntity>(relation);
            var builder = new KeyNavigationBuilder<TParent, TRelatedEntity>(this);
            // Pairs the parent's Id with the related member: r => r.OrderId yields (Id, OrderId)
            // for Key and (OrderId, Id) for ManyToMany.
            return builder.AddPropertyComparison(parent => parent.Id, expression);
        }

        public KeyNavigationBuilder<TParent, TRelatedEntity> IsKeyOf<TRelatedEntity>(Expression<Func<TRelatedEntity, int>> expression, bool isMandatory = true) where TRelatedEntity : IAnyEntity
        {
            var relationType = isMandatory ? RelationType.Key : RelationType.ManyToMany;
            var relation = new Relation(new List<PropertyLink>(), relationType);
            AddRelation<TRelatedEntity>(relation);
            var builder = new KeyNavigationBuilder<TParent, TRelatedEntity>(this);
            // Same pairing as the int? overload; only the member name reaches the link.
            return builder.AddPropertyComparison(parent => parent.Id, expression);
        }
    }
}
