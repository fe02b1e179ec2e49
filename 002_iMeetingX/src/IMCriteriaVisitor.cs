/*
 * Turns a DevExpress criteria tree into a LINQ predicate over meeting entries. Compile creates a
 * fresh visitor; its AcceptOperator seeds the expression field, walks the tree through Accept and
 * returns that field. The Visit overrides shown write each property operand and group operator to
 * the console, then return the node.
 */
using System;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using iMeetingX.DataModel;
using DevExpress.Data.Filtering.Exceptions;
using DevExpress.Data.Helpers;

namespace iMeetingX
{
    public class IMCriteriaVisitor: ClientCriteriaVisitorBase
    {
        private Expression<Func<IMMeetingEntry, bool>> expression;

        protected Expression<Func<IMMeetingEntry, bool>> AcceptOperator(CriteriaOperator theOperator)
        {
            // Seeding the field before the null check resets it on every call. A null criteria
            // returns null rather than the seeded predicate.
            this.expression = PredicateBuilder.False<IMMeetingEntry>();

            if (ReferenceEquals(theOperator, null))
            {
                return null;
            }
            theOperator.Accept(this);

            return expression;
        }

        protected override CriteriaOperator Visit(OperandProperty theOperand)
        {
            if (!ReferenceEquals(theOperand, null))
            {
                Console.WriteLine("Operand: {0}", theOperand);
            }
            return theOperand;
        }

        protected override CriteriaOperator Visit(GroupOperator theOperator)
        {
            if (!ReferenceEquals(theOperator, null))
            {
                Console.WriteLine("Operator: {0}", theOperator);
            }

            return base.Visit(theOperator);
        }

        /// <summary>
        /// A new visitor per call keeps the expression field from being shared between
        /// compilations.
        /// </summary>
        public static Expression<Func<IMMeetingEntry, bool>> Compile(CriteriaOperator source)
        {
            IMCriteriaVisitor visitor = new IMCriteriaVisitor();
            Expression<Func<IMMeetingEntry, bool>> expression = visitor.AcceptOperator(source);
            return expression;
        }
    }
}
