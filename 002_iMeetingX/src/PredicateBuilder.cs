/*
 * Combines boolean lambda predicates into one expression tree: each combinator keeps the first
 * predicate's parameter and body, invokes the second predicate on that same parameter, and joins
 * the two with short-circuit OR or AND.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace iMeetingX
{
    public static class PredicateBuilder
    {
        /// <summary>
        /// Seeds for chaining: True is the neutral start for And chains and False for Or chains,
        /// because x AND true and x OR false both leave x unchanged.
        /// </summary>
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1,
                                                            Expression<Func<T, bool>> expr2) {
            // Invoking expr2 with expr1's parameters binds both predicates to one input, so the
            // new lambda takes only expr1's parameter list.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>
                  (Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }

        /// <summary>
        /// Expressiesn oneliner creation. 
        /// Like Postal.DataTable.Where(_row => _row.text == 2)
        /// Example PredicateBuilder.And((_rule) => _rule.entityname == entityname, (_rule) => _rule.active != 0).
        /// </summary>
        /// <typeparam name="T"> table type</typeparam>
        /// <param name="expr1">Expresion</param>
        /// <param name="expr2">Expresion</param>
        /// <returns>New Expresion</returns>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                                                       Expression<Func<T, bool>> expr2)
        {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>
                  (Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
