/*
 * Records index definitions for the entity type TParent from lambda selectors. Each Add call turns
 * its selector into property names through GetPropNames, wraps them with an index type in an
 * EFIndex, and appends that to the list that IndexList exposes. Calls build up state in that list,
 * so it holds every index added so far, in call order.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using PeltaZa.Common.Model.Model;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Helper {
    public class IndexBuilder<TParent> where TParent : IAnyEntity {
        protected List<EFIndex> Indexes { get; set; }
        /// <summary>
        /// Returns the builder's own list rather than a copy, so a caller that changes it changes
        /// the builder.
        /// </summary>
        public List<EFIndex> IndexList => Indexes;

        public IndexBuilder() {
            Indexes = new List<EFIndex>();
        }

        /// <summary>
        /// The default type is IsUnique, so calling this with only a selector gives the same result
        /// as AddUniqueIndex.
        /// </summary>
        public EFIndex AddIndex(Expression<Func<TParent, object>> navigationProperties, IndexType indexType = IndexType.IsUnique) {
            EFIndex index = new EFIndex {
                Properties = GetPropNames(navigationProperties),
                IndexType  = indexType
            };
            Indexes.Add(index);

            // The returned object is the instance held in the list, so later changes to it show up
            // in IndexList.
            return index;
        }

        public EFIndex AddUniqueIndex(Expression<Func<TParent, object>> navigationProperties) {
            EFIndex index = new EFIndex {
                Properties = GetPropNames(navigationProperties),
                IndexType  = IndexType.IsUnique
            };
            Indexes.Add(index);

            return index;
        }

        public List<string> GetPropNames<T1, T2>(Expression<Func<T1, T2>> expression) {
            // A value-type property boxed to object arrives as a Convert around the member access.
            var body = expression.Body is UnaryExpression { NodeType: ExpressionType.Convert } convert ? convert.Operand : expression.Body;
            if (body is MemberExpression memberExp) return new List<string> {memberExp.Member.Name};

            // An anonymous object such as x => new { x.Code, x.Year } gives ["Code", "Year"], in
            // argument order.
            if (expression.Body is NewExpression newExp) {
                List<string> names = new List<string>(newExp.Arguments.Count);
                foreach (Expression arg in newExp.Arguments) {
                    // Any argument that is not a plain member access, such as x.Name.ToUpper(),
                    // fails the whole call.
                    if (arg is MemberExpression m)
                        names.Add(m.Member.Name);
                    else
                        throw new ArgumentException();
                }

                return names;
            }

            // Reached for any other body, such as a method call or arithmetic.
            throw new ArgumentException();
        }
    }
}
