// Stand-in for the DevExpress criteria library: turns a criteria into a LINQ predicate over an
// object's properties ([A.B] paths), and appends it as a Where to an IQueryable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Filtering {
    /// <summary>
    /// Every node becomes an expression of type object; comparisons and functions call the public
    /// static helpers below. Numbers compare by value across types, strings ordinally; a comparison
    /// with null is false except = and &lt;&gt;. A null criteria accepts everything.
    /// </summary>
    public static class CriteriaToLinq {
        /// <summary>
        /// Turns a criteria tree into a lambda whose body calls the static helpers here rather than
        /// native comparisons and string methods. Only a provider that compiles the tree in memory,
        /// such as the EnumerableQuery from AsQueryable, can run it. The library's converter emits
        /// expressions that a query provider can translate.
        /// </summary>
        public static Expression<Func<T, bool>> ToExpression<T>(CriteriaOperator criteria) => (Expression<Func<T, bool>>)ToLambda(typeof(T), criteria);
        public static Func<T, bool> ToPredicate<T>(CriteriaOperator criteria) => ToExpression<T>(criteria).Compile();
        public static IEnumerable<T> Filter<T>(IEnumerable<T> source, CriteriaOperator criteria) => source.Where(ToPredicate<T>(criteria));

        public static LambdaExpression ToLambda(Type elementType, CriteriaOperator criteria) {
            var x = Expression.Parameter(elementType, "x");
            Expression body = ReferenceEquals(criteria, null) ? Expression.Constant(true) : Builder.Call(nameof(IsTrue), criteria.Accept(new Builder(x)));
            return Expression.Lambda(typeof(Func<,>).MakeGenericType(elementType, typeof(bool)), body, x);
        }

        sealed class Builder : ICriteriaVisitor<Expression> {
            readonly ParameterExpression x;
            public Builder(ParameterExpression x) { this.x = x; }
            Expression E(CriteriaOperator o) => ReferenceEquals(o, null) ? Expression.Constant(null) : o.Accept(this);
            Expression Array(IEnumerable<CriteriaOperator> ops) => Expression.NewArrayInit(typeof(object), ops.Select(E));
            static Expression Box(Expression e) => Expression.Convert(e, typeof(object));
            public static Expression Call(string name, params Expression[] args) => Expression.Call(typeof(CriteriaToLinq).GetMethod(name), args);

            public Expression Visit(OperandProperty o) => Box(o.PropertyName.Split('.').Aggregate((Expression)x, (e, n) => Expression.PropertyOrField(e, n)));
            public Expression Visit(OperandValue o) => Expression.Constant(o.Value, typeof(object));
            public Expression Visit(BinaryOperator o) => Call(nameof(Compare), Expression.Constant(o.OperatorType), E(o.LeftOperand), E(o.RightOperand));
            public Expression Visit(UnaryOperator o) => Call(o.OperatorType == UnaryOperatorType.Not ? nameof(Not) : nameof(IsNullValue), E(o.Operand));
            public Expression Visit(InOperator o) => Call(nameof(In), E(o.LeftOperand), Array(o.Operands));
            public Expression Visit(BetweenOperator o) => Call(nameof(Between), E(o.TestExpression), E(o.BeginExpression), E(o.EndExpression));
            public Expression Visit(FunctionOperator o) => Call(nameof(Function), Expression.Constant(o.OperatorType), Array(o.Operands));
            public Expression Visit(GroupOperator o) {
                bool and = o.OperatorType == GroupOperatorType.And;
                var parts = o.Operands.Where(op => !ReferenceEquals(op, null)).Select(op => Call(nameof(IsTrue), E(op)));
                return Box(parts.DefaultIfEmpty(Expression.Constant(and)).Aggregate((a, b) => and ? Expression.AndAlso(a, b) : Expression.OrElse(a, b)));
            }
        }

        public static bool IsTrue(object value) => value is bool b && b;
        public static object Not(object value) => !IsTrue(value);
        public static object IsNullValue(object value) => value == null || value is DBNull;
        public static object In(object value, object[] list) => list.Any(v => Same(value, v));
        public static object Between(object value, object begin, object end) =>
            value != null && begin != null && end != null && Order(value, begin) >= 0 && Order(value, end) <= 0;

        public static object Compare(BinaryOperatorType type, object left, object right) {
            if (type == BinaryOperatorType.Equal) return Same(left, right);
            if (type == BinaryOperatorType.NotEqual) return !Same(left, right);
            if (left == null || right == null) return false;
            int c = Order(left, right);
            return type == BinaryOperatorType.Less ? c < 0 : type == BinaryOperatorType.Greater ? c > 0 : type == BinaryOperatorType.LessOrEqual ? c <= 0 : c >= 0;
        }

        static bool Same(object a, object b) => a == null || b == null ? a == null && b == null : a.Equals(b) || (a is IComparable && Order(a, b) == 0);
        static bool IsNumber(object v) => Type.GetTypeCode(v.GetType()) >= TypeCode.SByte && Type.GetTypeCode(v.GetType()) <= TypeCode.Decimal;
        static string Str(object v) => v == null ? null : v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);
        static int Order(object a, object b) {
            if (IsNumber(a) && IsNumber(b))
                return a is double || a is float || b is double || b is float ? Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)) : Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a is string || b is string) return string.CompareOrdinal(Str(a), Str(b));
            if (a.GetType() != b.GetType()) b = Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture);
            return Comparer.Default.Compare(a, b);
        }

        /// <summary>Evaluates the text and date functions; the others throw NotSupportedException.</summary>
        public static object Function(FunctionOperatorType type, object[] a) {
            object v = a.Length > 0 ? a[0] : null;
            string s = Str(v), t = a.Length > 1 ? Str(a[1]) : null;
            switch (type) {
                case FunctionOperatorType.Contains: return s != null && t != null && s.IndexOf(t, StringComparison.Ordinal) >= 0;
                case FunctionOperatorType.StartsWith: return s != null && t != null && s.StartsWith(t, StringComparison.Ordinal);
                case FunctionOperatorType.EndsWith: return s != null && t != null && s.EndsWith(t, StringComparison.Ordinal);
                case FunctionOperatorType.Like: return s != null && t != null && Regex.IsMatch(s, "^" + Regex.Escape(t).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.Singleline);
                case FunctionOperatorType.Upper: return s?.ToUpperInvariant();
                case FunctionOperatorType.Lower: return s?.ToLowerInvariant();
                case FunctionOperatorType.Trim: return s?.Trim();
                case FunctionOperatorType.ToStr: return s;
                case FunctionOperatorType.Concat: return string.Concat(a.Select(Str));
                case FunctionOperatorType.IsNull: return a.Length == 1 ? v == null : v ?? a[1];
                case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(s);
                case FunctionOperatorType.Iif:
                    for (int i = 0; i + 1 < a.Length; i += 2) if (IsTrue(a[i])) return a[i + 1];
                    return a.Length % 2 == 1 ? a[a.Length - 1] : null;
                case FunctionOperatorType.Now: return DateTime.Now;
                case FunctionOperatorType.Today: return DateTime.Today;
            }
            if (v == null) return null;
            DateTime d = Convert.ToDateTime(v, CultureInfo.InvariantCulture);
            double n() => Convert.ToDouble(a[1], CultureInfo.InvariantCulture);
            switch (type) {
                case FunctionOperatorType.GetDate: return d.Date;
                case FunctionOperatorType.GetYear: return d.Year;
                case FunctionOperatorType.GetMonth: return d.Month;
                case FunctionOperatorType.GetDay: return d.Day;
                case FunctionOperatorType.GetHour: return d.Hour;
                case FunctionOperatorType.GetMinute: return d.Minute;
                case FunctionOperatorType.GetSecond: return d.Second;
                case FunctionOperatorType.GetDayOfWeek: return (int)d.DayOfWeek;
                case FunctionOperatorType.GetDayOfYear: return d.DayOfYear;
                case FunctionOperatorType.GetTimeOfDay: return d.TimeOfDay.Ticks;
                case FunctionOperatorType.AddDays: return d.AddDays(n());
                case FunctionOperatorType.AddHours: return d.AddHours(n());
                case FunctionOperatorType.AddMinutes: return d.AddMinutes(n());
                case FunctionOperatorType.AddSeconds: return d.AddSeconds(n());
                case FunctionOperatorType.AddMonths: return d.AddMonths((int)n());
                case FunctionOperatorType.AddYears: return d.AddYears((int)n());
                case FunctionOperatorType.DateDiffDay: return a[1] == null ? null : (object)(Convert.ToDateTime(a[1], CultureInfo.InvariantCulture).Date - d.Date).Days;
            }
            throw new NotSupportedException("Criteria function " + type + " is not supported.");
        }
    }
}

namespace DevExpress.Data.Linq {
    public class CriteriaToExpressionConverter {
        public virtual LambdaExpression Convert(Type elementType, CriteriaOperator criteria) => CriteriaToLinq.ToLambda(elementType, criteria);
    }
}

namespace DevExpress.Data.Linq.Helpers {
    public static class CriteriaToQueryableExtender {
        public static IQueryable AppendWhere(this IQueryable source, CriteriaToExpressionConverter converter, CriteriaOperator criteria) {
            if (ReferenceEquals(criteria, null)) return source;
            var predicate = converter.Convert(source.ElementType, criteria);
            return source.Provider.CreateQuery(Expression.Call(typeof(Queryable), nameof(Queryable.Where), new[] { source.ElementType }, source.Expression, Expression.Quote(predicate)));
        }
    }
}
