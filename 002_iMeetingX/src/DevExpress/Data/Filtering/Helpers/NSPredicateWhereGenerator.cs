/*
 * Converts a DevExpress filter criteria tree into predicate text. Parse walks the tree, and each
 * visit returns a string built from its children. Property operands come back as bare names, so
 * the binary and function visits can rename them to the counterpart's field names. The binary
 * visit also replaces state, type and priority codes with their names. NSPredicateFormatterHelper
 * then assembles the final text. The only shared state is the fixed lookup tables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Filtering.Helpers {

    public class NSPredicateWhereGenerator : BaseWhereGenerator, ICriteriaVisitor<String> {
        /// <summary>
        /// Maps criteria property names to the counterpart's field names; any property not listed
        /// here makes the binary and function visits throw KeyNotFoundException.
        /// </summary>
        Dictionary<string, string> fieldsDict = new Dictionary<string, string> { { "TitleString", "title" }, { "NotesString", "notes" }, { "ResponsibleName", "responsibleName" }, { "MeetingName", "meetingName" }, { "ExcludedParticipantsString", "excludedParticipantsString" }, { "DueDate", "dueDate" }, { "StartDate", "startDate" }, { "StateInt", "stateString" }, { "TypeInt", "typeString" }, { "PriorityInt", "priorityString" } };
        /// <summary>
        /// Keys are the codes as text, as the OperandValue visit renders integers, so StateInt = 3
        /// gives right "3", which becomes "\"Done\"".
        /// </summary>
        Dictionary<string, string> statesDict = new Dictionary<string, string> { { "0", "Waiting" }, { "1", "ToDo" }, { "2", "InProgress" }, { "3", "Done" }, { "4", "Obsolete"} };
        Dictionary<string, string> typesDict = new Dictionary<string, string> { { "0", "Issue" }, { "1", "Decision" }, { "2", "Note" }, { "3", "Requirement" } };
        Dictionary<string, string> priorityDict = new Dictionary<string, string> { { "0", "None" }, { "1", "Low" }, { "2", "Normal" }, { "3", "High"} };

        /// <summary>
        /// Each call uses a fresh generator, so nothing carries over between parses.
        /// </summary>
        public static String Parse(CriteriaOperator op) {
            var gen = new NSPredicateWhereGenerator();
            return gen.Process(op);
        }

        string ICriteriaVisitor<String>.Visit(OperandValue theOperand) {
            object v = theOperand.Value;
            if(v != null) {
                switch(Type.GetTypeCode(v.GetType())) {
                case TypeCode.Boolean:
                    return ((bool) v) ? "true" : "false";
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return v.ToString();
                case TypeCode.String:
                    return "\"" + ((string) v).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                // Floating values use round-trip format with invariant culture, so the decimal
                // separator never follows the machine's locale.
                case TypeCode.Single:
                    return ((Single) v).ToString("R", CultureInfo.InvariantCulture);
                case TypeCode.Double:
                    return ((Double) v).ToString("R", CultureInfo.InvariantCulture);
                case TypeCode.Decimal:
                    return ((Decimal) v).ToString("G", CultureInfo.InvariantCulture);
                case TypeCode.DateTime:
                    var dt = (DateTime) v;
                    // A date becomes its seconds since the reference date, wrapped in a CAST to
                    // NSDate.
                    return string.Format("CAST({0}, \"NSDate\")", NSPredicateFormatterHelper.TimeIntervalSinceReferenceDate(dt).ToString("R", CultureInfo.InvariantCulture));
                }
            }
            // Null values and unmatched types end up as quoted text; a null gives an empty pair of
            // quotes.
            return $"\"{theOperand.Value}\"";
        }
        

        string ICriteriaVisitor<String>.Visit(BinaryOperator theOperator) {
            
            String left = Process(theOperator.LeftOperand);
            String right = Process(theOperator.RightOperand);

            // The flag is false for dates, whose right side is already a CAST, and for coded
            // fields, whose names get their own quotes below.
            bool quotes = left != "DueDate" && left != "StartDate" 
                                            && left != "TypeInt"
                                            && left != "StateInt"
                                            && left != "PriorityInt";
            if (left == "TypeInt") {
                right = "\"" + typesDict[right] + "\"";  
            }
            else if (left == "StateInt") {
                right = "\"" + statesDict[right] + "\"";
            }
            else if (left == "PriorityInt") {
                right = "\"" + priorityDict[right] + "\"";
            }

            // Must follow the checks above, which compare the criteria name rather than the
            // renamed field.
            left = fieldsDict[left];
            return NSPredicateFormatterHelper.FormatBinary(theOperator.OperatorType, left, right, quotes);
        }

        protected override string VisitInternal(FunctionOperator theOperator) {

            var propertyValues = new string[theOperator.Operands.Count];
            for(int i = 0; i < theOperator.Operands.Count; i++) {
                propertyValues[i] = Process(theOperator.Operands[i]);
            }
            // Treats the first operand as the property; only the date fields turn quoting off.
            bool quotes = propertyValues[0] != "DueDate" && propertyValues[0] != "StartDate";
            propertyValues[0] = fieldsDict[propertyValues[0]];
            string result = NSPredicateFormatterHelper.FormatFunction(theOperator.OperatorType, quotes, propertyValues);
            if (result != null)
                return result;
            // The base generator handles any function for which the helper returns null.
            return base.VisitInternal(theOperator);
        }

        string ICriteriaVisitor<String>.Visit(UnaryOperator theOperator) {

            string operand = Process(theOperator.Operand);
            string field;
            if (theOperator.Operand is OperandProperty && fieldsDict.TryGetValue(operand, out field))
                operand = field;
            return NSPredicateFormatterHelper.FormatUnary(theOperator.OperatorType, operand);
        }

        string ICriteriaVisitor<String>.Visit(InOperator theOperator) {
            // An empty list yields empty text.
            if(theOperator.Operands == null || theOperator.Operands.Count == 0)
                return string.Empty;

            // One value becomes a plain equality, and more become an OR of equalities, so each
            // goes through the binary visit and gets its field and code mapping.
            if(theOperator.Operands.Count == 1)
                return Process(new BinaryOperator(theOperator.LeftOperand, theOperator.Operands[0], BinaryOperatorType.Equal));

            var orOperator = new GroupOperator(GroupOperatorType.Or);
            foreach(var operand in theOperator.Operands)
                orOperator.Operands.Add(new BinaryOperator(theOperator.LeftOperand, operand, BinaryOperatorType.Equal));

            return Process(orOperator);
        }

        protected override string FormatOperandProperty(OperandProperty operand) {
            // Returns the bare name so the binary and function visits can match it against the
            // lookup tables.
            return operand.PropertyName;
        }
    }
}
