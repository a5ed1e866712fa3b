/*
 * Fluent builders that record how a parent entity links to a related entity. Each method reads
 * property names from lambda member accesses and appends a PropertyLink to the RelationBuilder's
 * CurrentRelation. A RelationBuilder method must first start the relation and set CurrentRelation,
 * then return one of these builders, so links always land on the most recently started relation.
 * KeyNavigationBuilder is returned by IsKeyOf, ForeignKeyNavigationBuilder by
 * AddLogicalForeignKey, and DatabaseForeignKeyNavigationBuilder by AddDataBaseForeignKey, which
 * can also record HasOne, WithMany and WithOne property names. Every method returns the same
 * builder so calls chain.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using FluentValidation.Internal;
using PeltaZa.Common.Model.Helper;
using PeltaZa.Common.Model.Model;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Helper
{
    /// <summary>
    /// Holds no relation state of its own: several builders over one RelationBuilder all write to
    /// whichever relation is current at the moment of the call.
    /// </summary>
    public class NavigationBuilder<TParent, TRelated> where TParent : IAnyEntity where TRelated : IAnyEntity
    {
        protected RelationBuilder<TParent> Builder { get; set; }
        /// <summary>
        /// Returns the RelationBuilder's own dictionary instance, so changes made through either
        /// are seen by both.
        /// </summary>
        public Dictionary<Type, List<Relation>> RelationDictionary => Builder.RelationDictionary;

        public NavigationBuilder(RelationBuilder<TParent> builder)
        {
            Builder = builder;
        }

        /// <summary>
        /// Accepts only a body that is a direct member access; a conversion node (a lambda like p
        /// =&gt; (object)p.Id) or a method call throws ArgumentException. For p =&gt; p.Customer.Id
        /// it returns Id, the outermost member, and callers keep only its Name.
        /// </summary>
        public static MemberInfo GetMemberInfo<T, U>(Expression<Func<T, U>> expression)
        {
            var member = expression.Body as MemberExpression;
            if (member != null)
                return member.Member;

            throw new ArgumentException("Expression is not a member access " + typeof(T).Name + " " + typeof(U).Name, expression.ToString());
        }
    }

    public class KeyNavigationBuilder<TParent, TRelated> : NavigationBuilder<TParent, TRelated> where TParent : IAnyEntity where TRelated : IAnyEntity
    {
        public KeyNavigationBuilder(RelationBuilder<TParent> builder) : base(builder)
        {
        }

        /// <summary>
        /// Stores the related property name and the literal constant marked StringValue; no parent
        /// property is involved, so ("Active", r =&gt; r.Status) stores Status and "Active".
        /// </summary>
        public KeyNavigationBuilder<TParent, TRelated> AddStringConstantComparison(string constant, Expression<Func<TRelated, string>> childExpression)
        {
            var memberInfoChild = GetMemberInfo(childExpression);
            var propertyLink = new PropertyLink(memberInfoChild.Name, constant, ComparisonValueType.StringValue);
            Builder.CurrentRelation.PropertyLinks.Add(propertyLink);

            return this;
        }

        /// <summary>
        /// To conactenate multiple property links on the same relation do :
        /// Conttinue with AddPropertyComparison until finished.
        /// </summary>
        /// <typeparam name="TParentPropertyType"></typeparam>
        /// <typeparam name="TChildPropertyType"></typeparam>
        /// <param name="parentExpression"></param>
        /// <param name="childExpression"></param>
        /// <returns></returns>
        public KeyNavigationBuilder<TParent, TRelated> AddPropertyComparison<TParentPropertyType, TChildPropertyType>(Expression<Func<TParent, TParentPropertyType>> parentExpression, Expression<Func<TRelated, TChildPropertyType>> childExpression)
        {
            var memberInfoChild = GetMemberInfo(childExpression);
            var memberInfoParent = GetMemberInfo(parentExpression);

            // ManyToMany, set by IsKeyOf with isMandatory false, stores child name then parent
            // name; Key stores parent then child. For parent Id and child OrderId that is
            // (OrderId, Id) versus (Id, OrderId).
            if (Builder.CurrentRelation.RelationType == RelationType.ManyToMany)
            {
                var propertyLink = new PropertyLink(memberInfoChild.Name, memberInfoParent.Name, ComparisonValueType.FieldValue);
                Builder.CurrentRelation.PropertyLinks.Add(propertyLink);
            }
            else
            {
                var propertyLink = new PropertyLink(memberInfoParent.Name, memberInfoChild.Name, ComparisonValueType.FieldValue);
                Builder.CurrentRelation.PropertyLinks.Add(propertyLink);
            }

            return this;
        }
    }

    public class ForeignKeyNavigationBuilder<TParent, TRelated> : NavigationBuilder<TParent, TRelated> where TParent : IAnyEntity where TRelated : IAnyEntity
    {
        public ForeignKeyNavigationBuilder(RelationBuilder<TParent> builder) : base(builder)
        {
        }

        /// <summary>
        /// The first lambda reads a TParent member and the second a TRelated one, and the link
        /// stores the TRelated name first: parent CustomerId with related Id gives (Id,
        /// CustomerId).
        /// </summary>
        public ForeignKeyNavigationBuilder<TParent, TRelated> AddPropertyComparison<TChildPropertyType, TParentPropertyType>(Expression<Func<TParent, TChildPropertyType>> childExpression, Expression<Func<TRelated, TParentPropertyType>> parentExpression)
        {
            var memberInfoChild = GetMemberInfo(childExpression);
            var memberInfoParent = GetMemberInfo(parentExpression);
            var propertyLink = new PropertyLink(memberInfoParent.Name, memberInfoChild.Name, ComparisonValueType.FieldValue);
            Builder.CurrentRelation.PropertyLinks.Add(propertyLink);
            return this;
        }
    }

    public class DatabaseForeignKeyNavigationBuilder<TParent, TRelated> : NavigationBuilder<TParent, TRelated> where TParent : IAnyEntity where TRelated : IAnyEntity
    {
        public DatabaseForeignKeyNavigationBuilder(RelationBuilder<TParent> builder) : base(builder)
        {
        }

        /// <summary>
        /// Builds links exactly like ForeignKeyNavigationBuilder; the relations differ only in how
        /// AddDataBaseForeignKey constructs them.
        /// </summary>
        public DatabaseForeignKeyNavigationBuilder<TParent, TRelated> AddPropertyComparison<TChildPropertyType, TParentPropertyType>(Expression<Func<TParent, TChildPropertyType>> childExpression, Expression<Func<TRelated, TParentPropertyType>> parentExpression)
        {
            var memberInfoChild = GetMemberInfo(childExpression);
            var memberInfoParent = GetMemberInfo(parentExpression);
            var propertyLink = new PropertyLink(memberInfoParent.Name, memberInfoChild.Name, ComparisonValueType.FieldValue);
            Builder.CurrentRelation.PropertyLinks.Add(propertyLink);
            return this;
        }

        public DatabaseForeignKeyNavigationBuilder<TParent, TRelated> HasOne(Expression<Func<TParent, TRelated>> childExpression)
        {
            var memberInfoChild = childExpression.GetMember();
            // Assignment, not a list: a second HasOne call replaces the first name. WithMany and
            // WithOne below behave the same way.
            Builder.CurrentRelation.HasOneProperty = memberInfoChild.Name;
            return this;
        }

        public DatabaseForeignKeyNavigationBuilder<TParent, TRelated> WithMany(Expression<Func<TRelated, ICollection<TParent>>> parentExpression)
        {
            var memberInfoParent = parentExpression.GetMember();
            Builder.CurrentRelation.WithManyProperty = memberInfoParent.Name;
            return this;
        }

        public DatabaseForeignKeyNavigationBuilder<TParent, TRelated> WithOne(Expression<Func<TRelated, TParent>> parentExpression)
        {
            var memberInfoParent = parentExpression.GetMember();
            Builder.CurrentRelation.WithOneProperty = memberInfoParent.Name;
            return this;
        }
    }
}
