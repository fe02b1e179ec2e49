// Stand-in for the DevExpress criteria library: visitor bases (where-text generator, cloning visitor),
// the clause kinds of the filter editor, the default SQL-like formatter and the strings-to-lower cloner.
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Db;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering.Helpers {
    /// <summary>
    /// Turns criteria trees into where-clause text and into rebuilt copies. BaseWhereGenerator
    /// walks a tree through its Visit methods and formats unary and binary nodes with
    /// BaseFormatterHelper. ClientCriteriaVisitorBase rebuilds each node from its processed
    /// children, and StringsTolowerCloningHelper builds on that base to lower string constants and
    /// wrap the properties beside them in Lower(). ClauseType lists the filter editor's clause
    /// kinds, but nothing in this file reads it.
    /// </summary>
    public enum ClauseType { Equals, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, BeginsWith, EndsWith, Contains, Like, IsNull, IsNotNull }

    /// <summary>
    /// Turns a criteria tree into where-clause text. Subclasses format properties and may re-implement
    /// any visit; In and Between are rewritten into Or/And groups of comparisons and processed again, so
    /// a subclass's comparison formatting applies to them too.
    /// </summary>
    public abstract class BaseWhereGenerator : ICriteriaVisitor<string> {
        public string Process(CriteriaOperator operand) => ReferenceEquals(operand, null) ? string.Empty : operand.Accept(this);
        protected abstract string FormatOperandProperty(OperandProperty operand);

        protected virtual string VisitInternal(FunctionOperator theOperator) {
            var args = theOperator.Operands.Select(Process).ToArray();
            return theOperator.OperatorType == FunctionOperatorType.Like && args.Length == 2 ? "(" + args[0] + " LIKE " + args[1] + ")"
                : theOperator.OperatorType.ToString().ToUpperInvariant() + "(" + string.Join(", ", args) + ")";
        }

        public virtual string Visit(OperandProperty theOperand) => FormatOperandProperty(theOperand);
        public virtual string Visit(OperandValue theOperand) => theOperand.ToString();
        public virtual string Visit(FunctionOperator theOperator) => VisitInternal(theOperator);
        public virtual string Visit(UnaryOperator theOperator) => BaseFormatterHelper.DefaultFormatUnary(theOperator.OperatorType, Process(theOperator.Operand));
        public virtual string Visit(BinaryOperator theOperator) => BaseFormatterHelper.DefaultFormatBinary(theOperator.OperatorType, Process(theOperator.LeftOperand), Process(theOperator.RightOperand));

        public virtual string Visit(GroupOperator theOperator) {
            var parts = theOperator.Operands.Select(Process).Where(t => !string.IsNullOrEmpty(t)).ToList();
            return parts.Count <= 1 ? parts.FirstOrDefault() ?? string.Empty
                : "(" + string.Join(theOperator.OperatorType == GroupOperatorType.And ? " AND " : " OR ", parts) + ")";
        }

        public virtual string Visit(InOperator theOperator) => Process(new GroupOperator(GroupOperatorType.Or,
            theOperator.Operands.Select(o => (CriteriaOperator)new BinaryOperator(theOperator.LeftOperand, o, BinaryOperatorType.Equal)).ToArray()));

        public virtual string Visit(BetweenOperator theOperator) => Process(new GroupOperator(GroupOperatorType.And,
            new BinaryOperator(theOperator.TestExpression, theOperator.BeginExpression, BinaryOperatorType.GreaterOrEqual),
            new BinaryOperator(theOperator.TestExpression, theOperator.EndExpression, BinaryOperatorType.LessOrEqual)));
    }

    /// <summary>Visits a tree and returns a rebuilt copy; subclasses override the visits they change.</summary>
    public abstract class ClientCriteriaVisitorBase : ICriteriaVisitor<CriteriaOperator> {
        protected CriteriaOperator Process(CriteriaOperator operand) => ReferenceEquals(operand, null) ? null : operand.Accept(this);
        CriteriaOperator[] ProcessAll(IEnumerable<CriteriaOperator> operands) => operands.Select(Process).ToArray();

        protected virtual CriteriaOperator Visit(OperandProperty theOperand) => new OperandProperty(theOperand.PropertyName);
        protected virtual CriteriaOperator Visit(OperandValue theOperand) => new OperandValue(theOperand.Value);
        protected virtual CriteriaOperator Visit(BinaryOperator theOperator) => new BinaryOperator(Process(theOperator.LeftOperand), Process(theOperator.RightOperand), theOperator.OperatorType);
        protected virtual CriteriaOperator Visit(UnaryOperator theOperator) => new UnaryOperator(theOperator.OperatorType, Process(theOperator.Operand));
        protected virtual CriteriaOperator Visit(GroupOperator theOperator) => new GroupOperator(theOperator.OperatorType, ProcessAll(theOperator.Operands));
        protected virtual CriteriaOperator Visit(InOperator theOperator) => new InOperator(Process(theOperator.LeftOperand), ProcessAll(theOperator.Operands));
        protected virtual CriteriaOperator Visit(BetweenOperator theOperator) => new BetweenOperator(Process(theOperator.TestExpression), Process(theOperator.BeginExpression), Process(theOperator.EndExpression));
        protected virtual CriteriaOperator Visit(FunctionOperator theOperator) => new FunctionOperator(theOperator.OperatorType, ProcessAll(theOperator.Operands));

        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(OperandProperty theOperand) => Visit(theOperand);
        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(OperandValue theOperand) => Visit(theOperand);
        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(BinaryOperator theOperator) => Visit(theOperator);
        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(UnaryOperator theOperator) => Visit(theOperator);
        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(GroupOperator theOperator) => Visit(theOperator);
        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(InOperator theOperator) => Visit(theOperator);
        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(BetweenOperator theOperator) => Visit(theOperator);
        CriteriaOperator ICriteriaVisitor<CriteriaOperator>.Visit(FunctionOperator theOperator) => Visit(theOperator);
    }
}

namespace DevExpress.Data.Db {
    public static class BaseFormatterHelper {
        /// <summary>
        /// Every unary type other than Not is written as an IS NULL test in this stub, so Minus,
        /// Plus and BitwiseNot come out as IS NULL, unlike the library, which writes each of those
        /// with its own operator.
        /// </summary>
        public static string DefaultFormatUnary(UnaryOperatorType operatorType, string operand) =>
            operatorType == UnaryOperatorType.Not ? "NOT (" + operand + ")" : "(" + operand + " IS NULL)";
        public static string DefaultFormatBinary(BinaryOperatorType operatorType, string leftOperand, string rightOperand) =>
            "(" + leftOperand + " " + BinaryOperator.Symbol(operatorType) + " " + rightOperand + ")";
    }
}

namespace DevExpress.Data.Helpers {
    /// <summary>
    /// Copies a criteria with every string constant in lower case and, in each comparison, In list or
    /// function that has a string constant, every property wrapped in Lower(): text matches then ignore case.
    /// </summary>
    public static class StringsTolowerCloningHelper {
        public static CriteriaOperator Process(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? null : criteria.Accept(new Lowerer());

        sealed class Lowerer : ClientCriteriaVisitorBase {
            protected override CriteriaOperator Visit(OperandValue theOperand) => new OperandValue(theOperand.Value is string s ? s.ToLowerInvariant() : theOperand.Value);
            protected override CriteriaOperator Visit(BinaryOperator theOperator) {
                var a = Lower(theOperator.LeftOperand, theOperator.RightOperand);
                return new BinaryOperator(a[0], a[1], theOperator.OperatorType);
            }
            protected override CriteriaOperator Visit(FunctionOperator theOperator) => new FunctionOperator(theOperator.OperatorType, Lower(theOperator.Operands.ToArray()));
            protected override CriteriaOperator Visit(InOperator theOperator) {
                var a = Lower(new[] { theOperator.LeftOperand }.Concat(theOperator.Operands).ToArray());
                return new InOperator(a[0], a.Skip(1).ToArray());
            }
            CriteriaOperator[] Lower(params CriteriaOperator[] operands) {
                bool text = operands.Any(o => o is OperandValue v && v.Value is string);
                return operands.Select(o => text && o is OperandProperty ? new FunctionOperator(FunctionOperatorType.Lower, Process(o)) : Process(o)).ToArray();
            }
        }
    }
}
