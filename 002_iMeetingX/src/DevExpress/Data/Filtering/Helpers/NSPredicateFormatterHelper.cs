/*
 * Holds stateless static helpers that turn already-formatted operand strings into predicate text,
 * and that convert dates to and from a count of seconds measured from a fixed UTC instant. Callers
 * format the columns and tables first, then pass those strings into the unary, binary and function
 * formatters, which join them with operator keywords. Nothing is shared between calls, so the
 * methods can be used in any order. Operand strings are never quoted or escaped here.
 */
using DevExpress.Data.Db;
using DevExpress.Data.Filtering;
using System;
using System.Globalization;
namespace DevExpress.Data.Filtering.Helpers {
    public static class NSPredicateFormatterHelper {
        /// <summary>
        /// Builds a new value on each call with Kind set to Utc, so both conversions below measure
        /// from the same instant.
        /// </summary>
        public static DateTime GetReferenceDate() {
            return new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }
        /// <summary>
        /// DateTime subtraction compares ticks only and ignores Kind, so a Local or Unspecified
        /// input is measured as if its wall-clock value were UTC. For example, 2001-01-02 00:00
        /// gives 86400, and 2000-12-31 00:00 gives -86400.
        /// </summary>
        public static double TimeIntervalSinceReferenceDate(DateTime dateTime) {
            DateTime referenceDate = GetReferenceDate();
            return (dateTime - referenceDate).TotalSeconds;
        }
        /// <summary>
        /// This is the inverse of TimeIntervalSinceReferenceDate, and the result always has Kind
        /// Utc. For example, 3600.5 gives 2001-01-01 01:00:00.500 UTC.
        /// </summary>
        public static DateTime DateTimeFromTimeIntervalSinceReferenceDate(double timeInterval) {
            DateTime referenceDate = GetReferenceDate();
            // NaN, or a value beyond TimeSpan's range, throws here. A sum that falls outside
            // DateTime's range throws on the next line.
            TimeSpan interval = TimeSpan.FromSeconds(timeInterval);
            return referenceDate + interval;
        }
        /// <summary>
        /// Only IsNull gets its own form, so "Room" becomes "(Room == null)". Every other unary
        /// type is handed to BaseFormatterHelper.DefaultFormatUnary unchanged.
        /// </summary>
        public static string FormatUnary(UnaryOperatorType operatorType, string operand) {
            if (operatorType == UnaryOperatorType.IsNull)
                return string.Format(CultureInfo.InvariantCulture, "({0} == null)", operand);
            return BaseFormatterHelper.DefaultFormatUnary(operatorType, operand);
        }
        /// <summary>
        /// The isObject flag adds "[cd]" directly after whichever comparison operator is chosen.
        /// For example, ("Name", "'a'", true, Equal) gives "Name ==[cd] 'a'", and (Less, false)
        /// gives "Start &lt; 5".
        /// </summary>
        public static string FormatBinary(BinaryOperatorType operatorType, string leftOperand, string rightOperand, bool isObject) {
            string operatorString;
            // This is also appended to the ordering operators, not only to equality.
            var caseInsensitiveModifier = isObject ? "[cd]" : "";
            switch (operatorType) {
                case BinaryOperatorType.Equal:
                    operatorString = "==";
                    break;
                case BinaryOperatorType.NotEqual:
                    operatorString = "!=";
                    break;
                case BinaryOperatorType.Less:
                    operatorString = "<";
                    break;
                case BinaryOperatorType.Greater:
                    operatorString = ">";
                    break;
                case BinaryOperatorType.LessOrEqual:
                    operatorString = "<=";
                    break;
                case BinaryOperatorType.GreaterOrEqual:
                    operatorString = ">=";
                    break;
                // Any binary type outside the six comparisons throws, and the message carries the
                // operator type and both operand strings.
                default:
                    throw new NotImplementedException("DefaultFormatBunary('" + operatorType.ToString() + "', '" + leftOperand + "', '" + rightOperand + "')");
            }
            return leftOperand + " " + operatorString + caseInsensitiveModifier + " " + rightOperand;
        }
        public static string FormatColumn(string columnName) {
            // Returns the name exactly as given, with no quoting or prefix.
            return columnName;
        }
        public static string FormatColumn(string columnName, string tableAlias) {
            // The placeholders are reversed so the alias comes first: ("Title", "m") gives
            // "m.Title".
            return string.Format(CultureInfo.InvariantCulture, "{1}.{0}", columnName, tableAlias);
        }
        /// <summary>
        /// Only the three text-matching functions produce output, and each reads operands[0] and
        /// operands[1], so fewer than two operands throws IndexOutOfRangeException. A function in
        /// the list below throws NotSupportedException, while any other function type returns null.
        /// </summary>
        public static string FormatFunction(FunctionOperatorType operatorType, bool isObject, params string[] operands) {
            var caseInsensitiveModifier = isObject ? "[cd]" : "";
            switch (operatorType) {
                case FunctionOperatorType.Contains:
                    // With isObject true, ("Subject", "'x'") gives "Subject CONTAINS[cd] 'x'". The
                    // modifier is argument {2} but sits right after the keyword.
                    return string.Format(CultureInfo.InvariantCulture, "{0} CONTAINS{2} {1}", operands[0], operands[1], caseInsensitiveModifier);
                case FunctionOperatorType.StartsWith:
                    return string.Format(CultureInfo.InvariantCulture, "{0} BEGINSWITH{2} {1}", operands[0], operands[1], caseInsensitiveModifier);
                case FunctionOperatorType.EndsWith:
                    return string.Format(CultureInfo.InvariantCulture, "{0} ENDSWITH{2} {1}", operands[0], operands[1], caseInsensitiveModifier);
                case FunctionOperatorType.Iif:
                case FunctionOperatorType.IsNull:
                case FunctionOperatorType.IsNullOrEmpty:
                case FunctionOperatorType.Trim:
                case FunctionOperatorType.Substring:
                case FunctionOperatorType.Upper:
                case FunctionOperatorType.Lower:
                case FunctionOperatorType.Concat:
                case FunctionOperatorType.Ascii:
                case FunctionOperatorType.Char:
                case FunctionOperatorType.ToStr:
                case FunctionOperatorType.Replace:
                case FunctionOperatorType.Reverse:
                case FunctionOperatorType.Insert:
                case FunctionOperatorType.CharIndex:
                case FunctionOperatorType.Remove:
                case FunctionOperatorType.Abs:
                case FunctionOperatorType.Sqr:
                case FunctionOperatorType.Cos:
                case FunctionOperatorType.Sin:
                case FunctionOperatorType.Atn:
                case FunctionOperatorType.Exp:
                case FunctionOperatorType.Log:
                case FunctionOperatorType.Rnd:
                case FunctionOperatorType.Tan:
                case FunctionOperatorType.Power:
                case FunctionOperatorType.Sign:
                case FunctionOperatorType.Round:
                case FunctionOperatorType.Ceiling:
                case FunctionOperatorType.Floor:
                case FunctionOperatorType.Max:
                case FunctionOperatorType.Min:
                case FunctionOperatorType.Acos:
                case FunctionOperatorType.Asin:
                case FunctionOperatorType.Atn2:
                case FunctionOperatorType.Cosh:
                case FunctionOperatorType.Log10:
                case FunctionOperatorType.Sinh:
                case FunctionOperatorType.Tanh:
                case FunctionOperatorType.PadLeft:
                case FunctionOperatorType.PadRight:
                case FunctionOperatorType.DateDiffTick:
                case FunctionOperatorType.DateDiffSecond:
                case FunctionOperatorType.DateDiffMilliSecond:
                case FunctionOperatorType.DateDiffMinute:
                case FunctionOperatorType.DateDiffHour:
                case FunctionOperatorType.DateDiffDay:
                case FunctionOperatorType.DateDiffMonth:
                case FunctionOperatorType.DateDiffYear:
                case FunctionOperatorType.GetDate:
                case FunctionOperatorType.GetMilliSecond:
                case FunctionOperatorType.GetSecond:
                case FunctionOperatorType.GetMinute:
                case FunctionOperatorType.GetHour:
                case FunctionOperatorType.GetDay:
                case FunctionOperatorType.GetMonth:
                case FunctionOperatorType.GetDayOfWeek:
                case FunctionOperatorType.GetDayOfYear:
                case FunctionOperatorType.GetYear:
                case FunctionOperatorType.GetTimeOfDay:
                case FunctionOperatorType.Now:
                case FunctionOperatorType.Today:
                case FunctionOperatorType.AddTimeSpan:
                case FunctionOperatorType.AddTicks:
                case FunctionOperatorType.AddMilliSeconds:
                case FunctionOperatorType.AddSeconds:
                case FunctionOperatorType.AddMinutes:
                case FunctionOperatorType.AddHours:
                case FunctionOperatorType.AddDays:
                case FunctionOperatorType.AddMonths:
                case FunctionOperatorType.AddYears:
                    throw new NotSupportedException();
                // Function types in neither group fall through to null rather than throwing.
                default:
                    return null;
            }
        }
        /// <summary>
        /// The schema is accepted but never used, so only the table name is output.
        /// </summary>
        public static string FormatTable(string schema, string tableName) {
            return string.Format(CultureInfo.InvariantCulture, "{0}", tableName);
        }
        /// <summary>
        /// The alias follows the name after a single space, and the schema is dropped: ("s",
        /// "Meetings", "m") gives "Meetings m".
        /// </summary>
        public static string FormatTable(string schema, string tableName, string tableAlias) {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1}", tableName, tableAlias);
        }
    }
}
