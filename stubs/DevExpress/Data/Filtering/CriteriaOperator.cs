// Stand-in for the DevExpress criteria library: the criteria operator tree, its text form
// ("[Prop] = 'x' And Contains([P], 'y') And [D] < #2025-01-15#") and the parser that reads it back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering.Exceptions;

namespace DevExpress.Data.Filtering {
    /// <summary>
    /// Builds criteria as a tree of operator nodes, writes each node back to text through ToString,
    /// and reads text back into a tree with a recursive-descent parser; visitors walk the tree
    /// through Accept. In the library, OperandProperty is visited through a separate client visitor
    /// interface. This stub puts it on ICriteriaVisitor and has no aggregate or join operands.
    /// </summary>
    public interface ICriteriaVisitor<T> {
        T Visit(OperandProperty theOperand);
        T Visit(OperandValue theOperand);
        T Visit(BinaryOperator theOperator);
        T Visit(UnaryOperator theOperator);
        T Visit(GroupOperator theOperator);
        T Visit(InOperator theOperator);
        T Visit(BetweenOperator theOperator);
        T Visit(FunctionOperator theOperator);
    }

    /// <summary>
    /// The library's BinaryOperatorType also has arithmetic and bitwise members such as Plus, Minus
    /// and BitwiseAnd. This stub keeps only the comparisons.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual }
    /// <summary>
    /// The library also has BitwiseNot, Plus and Minus here. This stub has only Not and IsNull.
    /// </summary>
    public enum UnaryOperatorType { Not, IsNull }
    public enum GroupOperatorType { And, Or }
    /// <summary>
    /// The library's list also has Custom, CustomNonDeterministic and other members. Custom
    /// functions have no member here, so the parser rejects them as unknown.
    /// </summary>
    public enum FunctionOperatorType {
        Iif, IsNull, IsNullOrEmpty, Trim, Substring, Upper, Lower, Concat, Ascii, Char, ToStr, Replace, Reverse, Insert, CharIndex, Remove,
        Abs, Sqr, Cos, Sin, Atn, Exp, Log, Rnd, Tan, Power, Sign, Round, Ceiling, Floor, Max, Min, Acos, Asin, Atn2, Cosh, Log10, Sinh, Tanh,
        PadLeft, PadRight, StartsWith, EndsWith, Contains, Like,
        DateDiffTick, DateDiffSecond, DateDiffMilliSecond, DateDiffMinute, DateDiffHour, DateDiffDay, DateDiffMonth, DateDiffYear,
        GetDate, GetMilliSecond, GetSecond, GetMinute, GetHour, GetDay, GetMonth, GetDayOfWeek, GetDayOfYear, GetYear, GetTimeOfDay, Now, Today,
        AddTimeSpan, AddTicks, AddMilliSeconds, AddSeconds, AddMinutes, AddHours, AddDays, AddMonths, AddYears
    }

    public abstract class CriteriaOperator {
        public abstract T Accept<T>(ICriteriaVisitor<T> visitor);

        /// <summary>Each '?' in the text takes the next of the parameters as its value.</summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters) => new CriteriaParser(criteria, parameters, null).ParseAll();

        /// <summary>Each '?' in the text becomes an OperandValue (value null), returned in order.</summary>
        public static CriteriaOperator Parse(string criteria, out OperandValue[] criteriaParametersList) {
            var list = new List<OperandValue>();
            var result = new CriteriaParser(criteria, null, list).ParseAll();
            criteriaParametersList = list.ToArray();
            return result;
        }

        public static string ToString(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();

        /// <summary>Text of an operand inside a comparison: anything but a property, value or plain function goes in parentheses.</summary>
        internal static string Sub(CriteriaOperator op) =>
            op is OperandProperty || op is OperandValue || (op is FunctionOperator f && f.OperatorType != FunctionOperatorType.Like) ? op.ToString()
            : ReferenceEquals(op, null) ? "Null" : "(" + op + ")";
    }

    public class OperandProperty : CriteriaOperator {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public override string ToString() => "[" + PropertyName + "]";
    }

    public class OperandValue : CriteriaOperator {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public override string ToString() {
            var inv = CultureInfo.InvariantCulture;
            switch (Value) {
                case null: return "Null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case bool b: return b ? "True" : "False";
                case DateTime d: return "#" + d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", inv) + "#";
                case Enum e: return Convert.ToInt64(e, inv).ToString(inv);
                case double x: return x.ToString("R", inv);
                case float x: return x.ToString("R", inv);
                case IFormattable f when Type.GetTypeCode(Value.GetType()) >= TypeCode.SByte && Type.GetTypeCode(Value.GetType()) <= TypeCode.Decimal: return f.ToString(null, inv);
                default: return new OperandValue(Value.ToString()).ToString();
            }
        }
    }

    public class BinaryOperator : CriteriaOperator {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type) { LeftOperand = leftOperand; RightOperand = rightOperand; OperatorType = type; }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type = BinaryOperatorType.Equal) : this(new OperandProperty(propertyName), new OperandValue(value), type) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public static string Symbol(BinaryOperatorType type) => new[] { "=", "<>", ">", "<", "<=", ">=" }[(int)type];
        public override string ToString() => Sub(LeftOperand) + " " + Symbol(OperatorType) + " " + Sub(RightOperand);
    }

    public class UnaryOperator : CriteriaOperator {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public override string ToString() => OperatorType == UnaryOperatorType.IsNull ? Sub(Operand) + " Is Null"
            : "Not " + (Operand is GroupOperator ? "(" + Operand + ")" : CriteriaOperator.ToString(Operand));
    }

    public class GroupOperator : CriteriaOperator {
        public GroupOperator() { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands.AddRange(operands); }
        public GroupOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public override string ToString() => string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ",
            Operands.Where(o => !ReferenceEquals(o, null)).Select(o => o is GroupOperator ? "(" + o + ")" : o.ToString()));
    }

    public class InOperator : CriteriaOperator {
        public InOperator() { }
        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands) { LeftOperand = leftOperand; Operands.AddRange(operands); }
        public CriteriaOperator LeftOperand { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public override string ToString() => Sub(LeftOperand) + " In (" + string.Join(", ", Operands.Select(Sub)) + ")";
    }

    public class BetweenOperator : CriteriaOperator {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression) { TestExpression = testExpression; BeginExpression = beginExpression; EndExpression = endExpression; }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public override string ToString() => Sub(TestExpression) + " Between (" + Sub(BeginExpression) + ", " + Sub(EndExpression) + ")";
    }

    /// <summary>Like is written infix ("[P] Like '%x%'", % and _ as wildcards); every other function as Name(arguments).</summary>
    public class FunctionOperator : CriteriaOperator {
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType operatorType, params CriteriaOperator[] operands) { OperatorType = operatorType; Operands.AddRange(operands); }
        public FunctionOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public override string ToString() => OperatorType == FunctionOperatorType.Like && Operands.Count == 2 ? Sub(Operands[0]) + " Like " + Sub(Operands[1])
            : OperatorType + "(" + string.Join(", ", Operands.Select(Sub)) + ")";
    }

    /// <summary>
    /// Recursive descent over the text. Precedence, loosest first: Or, And, Not, then one comparison
    /// (= == &lt;&gt; != &lt; &gt; &lt;= &gt;=, Like, In (...), Between (a, b), Is [Not] Null). Keywords ignore case.
    /// </summary>
    sealed class CriteriaParser {
        static readonly (string, BinaryOperatorType)[] ops = {
            ("==", BinaryOperatorType.Equal), ("=", BinaryOperatorType.Equal), ("<>", BinaryOperatorType.NotEqual), ("!=", BinaryOperatorType.NotEqual),
            ("<=", BinaryOperatorType.LessOrEqual), (">=", BinaryOperatorType.GreaterOrEqual), ("<", BinaryOperatorType.Less), (">", BinaryOperatorType.Greater) };
        static readonly string[] dateFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF" };
        readonly string s; readonly object[] args; readonly List<OperandValue> parameters; int p, argIndex;

        public CriteriaParser(string text, object[] args, List<OperandValue> parameters) { s = text ?? ""; this.args = args; this.parameters = parameters; }

        /// <summary>
        /// The library's parser reads arithmetic (+, -, *, /), the &amp;&amp;, || and ! forms of
        /// And, Or and Not, and collection aggregates such as [Orders].Count(). This parser reads
        /// none of these, and such text throws CriteriaParserException.
        /// </summary>
        public CriteriaOperator ParseAll() {
            if (string.IsNullOrWhiteSpace(s)) return null;
            var result = Or();
            Ws();
            if (p < s.Length) throw Error("unexpected text");
            return result;
        }

        Exception Error(string what) => new CriteriaParserException($"{what} at position {p} in criteria: {s}");
        void Ws() { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }
        bool Sym(string t) { Ws(); if (string.CompareOrdinal(s, p, t, 0, t.Length) != 0) return false; p += t.Length; return true; }
        void Expect(string t) { if (!Sym(t)) throw Error("'" + t + "' expected"); }
        int WordEnd() { int e = p; while (e < s.Length && (char.IsLetterOrDigit(s[e]) || s[e] == '_' || s[e] == '.')) e++; return e; }
        bool Word(string w) {
            Ws(); int e = WordEnd();
            if (e - p != w.Length || string.Compare(s, p, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            p = e; return true;
        }

        CriteriaOperator Or() => Chain(GroupOperatorType.Or, "Or", And);
        CriteriaOperator And() => Chain(GroupOperatorType.And, "And", Not);
        CriteriaOperator Chain(GroupOperatorType type, string word, Func<CriteriaOperator> next) {
            var first = next();
            GroupOperator group = null;
            while (Word(word)) (group ?? (group = new GroupOperator(type, first))).Operands.Add(next());
            return (CriteriaOperator)group ?? first;
        }
        CriteriaOperator Not() => Word("Not") ? new UnaryOperator(UnaryOperatorType.Not, Not()) : Comparison();

        CriteriaOperator Comparison() {
            var left = Primary();
            if (Word("Is")) {
                bool not = Word("Not");
                if (!Word("Null")) throw Error("Null expected");
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            if (Word("Like")) return new FunctionOperator(FunctionOperatorType.Like, left, Primary());
            if (Word("In")) { Expect("("); var list = new InOperator(left); do list.Operands.Add(Or()); while (Sym(",")); Expect(")"); return list; }
            if (Word("Between")) { Expect("("); var b = Or(); Expect(","); var e = Or(); Expect(")"); return new BetweenOperator(left, b, e); }
            foreach (var (sym, type) in ops) if (Sym(sym)) return new BinaryOperator(left, Primary(), type);
            return left;
        }

        CriteriaOperator Primary() {
            Ws();
            if (p >= s.Length) throw Error("operand expected");
            char c = s[p];
            if (c == '(') { p++; var inner = Or(); Expect(")"); return inner; }
            if (c == '[') {
                int e = s.IndexOf(']', p);
                if (e < 0) throw Error("']' expected");
                var name = s.Substring(p + 1, e - p - 1); p = e + 1;
                return new OperandProperty(name);
            }
            if (c == '\'') {
                var sb = new StringBuilder();
                for (p++; ; p++) {
                    if (p >= s.Length) throw Error("closing quote expected");
                    if (s[p] == '\'') { if (p + 1 < s.Length && s[p + 1] == '\'') p++; else { p++; break; } }
                    sb.Append(s[p]);
                }
                return new OperandValue(sb.ToString());
            }
            if (c == '#') {
                int e = s.IndexOf('#', p + 1);
                if (e < 0) throw Error("closing # expected");
                var text = s.Substring(p + 1, e - p - 1).Trim();
                if (!DateTime.TryParseExact(text, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                    && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) throw Error("bad date");
                p = e + 1;
                return new OperandValue(date);
            }
            if (c == '?') {
                p++;
                var v = new OperandValue(args != null && argIndex < args.Length ? args[argIndex] : null);
                argIndex++;
                parameters?.Add(v);
                return v;
            }
            if (char.IsDigit(c) || ((c == '-' || c == '.') && p + 1 < s.Length && (char.IsDigit(s[p + 1]) || s[p + 1] == '.'))) {
                int start = p++;
                while (p < s.Length && (char.IsDigit(s[p]) || s[p] == '.')) p++;
                var num = s.Substring(start, p - start);
                if (num.Contains('.')) return new OperandValue(double.Parse(num, CultureInfo.InvariantCulture));
                if (int.TryParse(num, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var i)) return new OperandValue(i);
                return new OperandValue(long.Parse(num, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
            }
            if (char.IsLetter(c) || c == '_') {
                int e = WordEnd();
                var name = s.Substring(p, e - p); p = e;
                if (Sym("(")) {
                    if (!Enum.TryParse(name, true, out FunctionOperatorType type)) throw Error("unknown function " + name);
                    var f = new FunctionOperator(type);
                    if (!Sym(")")) { do f.Operands.Add(Or()); while (Sym(",")); Expect(")"); }
                    return f;
                }
                if (name.Equals("True", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                if (name.Equals("False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                if (name.Equals("Null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                return new OperandProperty(name);
            }
            throw Error("unexpected character '" + c + "'");
        }
    }
}

namespace DevExpress.Data.Filtering.Exceptions {
    public class CriteriaParserException : Exception {
        public CriteriaParserException(string message) : base(message) { }
    }
}
