/*
 * Combines boolean lambda expressions into a single predicate tree that a LINQ provider can
 * translate; True and False give neutral seeds for chains of And and Or.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Common.Varie
{
    /// <summary>
    /// Permette di costruire un predicato da fornire all'EntityFramework
    /// </summary>
    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1,
                                                            Expression<Func<T, bool>> expr2)
        {
            // A null side is ignored and the other one is returned unchanged; if both are null the
            // result is null, so callers can start a chain from null.
            if (expr1 == null && expr2 == null)
                return null;
            else if (expr1 == null)
                return expr2;
            else if (expr2 == null)
                return expr1;

            // Invoke applies expr2 to expr1's parameter, so the combined lambda keeps a single
            // parameter; OrElse short-circuits, and And builds the same shape with AndAlso.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression
                  .Lambda<Func<T, bool>>(Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                                                             Expression<Func<T, bool>> expr2)
        {
            if (expr1 == null && expr2 == null)
                return null;
            else if (expr1 == null)
                return expr2;
            else if (expr2 == null)
                return expr1;

            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression
                  .Lambda<Func<T, bool>>(Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
