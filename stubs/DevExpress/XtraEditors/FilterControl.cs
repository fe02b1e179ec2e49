// Stand-in for the UI library's filter editor: a text box holding the criteria text, parsed into FilterCriteria as it is typed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum FilterEditorViewMode { Visual, Text, VisualAndText, TextAndVisual }

    public class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(FilterChangedAction action, Node currentNode) { Action = action; CurrentNode = currentNode; }
        public FilterChangedAction Action { get; }
        public Node CurrentNode { get; }
    }
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

    /// <summary>
    /// The criteria as text: each edit that parses sets FilterCriteria and raises FilterChanged (with the first
    /// comparison as CurrentNode); an edit that does not parse turns the box pink. The context menu inserts a
    /// column name or, on a comparison, a condition.
    /// </summary>
    public class FilterControl : Panel
    {
        readonly TextBox box = new TextBox { Dock = DockStyle.Fill, Multiline = true, WordWrap = true, ScrollBars = ScrollBars.Vertical };
        CriteriaOperator criteria;
        bool setting;
        public FilterControl()
        {
            Controls.Add(box);
            box.TextChanged += (s, e) => { if (!setting) Parse(); };
            box.ContextMenuStrip = new ContextMenuStrip();
            box.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowMenu(e.Location); };
            Height = CalcBestSize().Height;
        }
        public FilterColumnCollection FilterColumns { get; } = new FilterColumnCollection();
        public event FilterChangedEventHandler FilterChanged;
        public event DevExpress.XtraEditors.Filtering.PopupMenuShowingEventHandler PopupMenuShowing;
        /// <summary>
        /// Never raised in this stub, since it shows no per-value editors. The library raises it
        /// before opening a value editor for a clause.
        /// </summary>
        public event ShowValueEditorEventHandler BeforeShowValueEditor;
        /// <summary>
        /// ShowDateTimeOperators, ShowFunctions and UseMenuForOperandsAndOperators are only stored,
        /// and the context menu ignores them. The library uses them to limit the operators and
        /// functions it offers.
        /// </summary>
        public bool ShowDateTimeOperators { get; set; } = true;
        public bool ShowFunctions { get; set; } = true;
        public bool UseMenuForOperandsAndOperators { get; set; }
        public CriteriaOperator FilterCriteria
        {
            get => criteria;
            set { criteria = value; setting = true; box.Text = CriteriaOperator.ToString(value); setting = false; box.BackColor = SystemColors.Window; }
        }
        public string FilterString { get => CriteriaOperator.ToString(criteria); set => FilterCriteria = string.IsNullOrWhiteSpace(value) ? null : CriteriaOperator.Parse(value); }
        public Size CalcBestSize()
        {
            int lines = Math.Max(1, Math.Min(6, box.GetLineFromCharIndex(Math.Max(0, box.TextLength)) + 1));
            return new Size(Width, lines * (box.Font.Height + 2) + 8);
        }
        void Parse()
        {
            CriteriaOperator c;
            try { c = string.IsNullOrWhiteSpace(box.Text) ? null : CriteriaOperator.Parse(box.Text); }
            catch (Exception) { box.BackColor = Color.MistyRose; return; }
            box.BackColor = SystemColors.Window;
            criteria = c;
            // Every edit that parses reports ValueChanged, even when a field or operator was added
            // or removed. The library tells these apart with AddNode, RemoveNode, FieldNameChange
            // and its other actions.
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(FilterChangedAction.ValueChanged, CurrentNode()));
        }
        /// <summary>The first comparison of the criteria, as a clause node.</summary>
        Node CurrentNode()
        {
            var c = criteria;
            while (c is GroupOperator g && g.Operands.Count > 0) c = g.Operands[0];
            return ClauseNode.From(c, FilterColumns);
        }
        void ShowMenu(Point pt)
        {
            var menu = new DXPopupMenu();
            var node = CurrentNode() as ClauseNode;
            var type = node != null ? FilterControlMenuType.Clause : FilterControlMenuType.Column;
            foreach (var col in FilterColumns)
            {
                var c = col;
                menu.Items.Add(new DXMenuItem(c.ColumnCaption, (s, e) => box.SelectedText = "[" + c.FieldName + "] "));
            }
            if (node != null)
                foreach (ClauseType ct in Enum.GetValues(typeof(ClauseType)))
                {
                    var t = ct;
                    menu.Items.Add(new DXMenuItem(ct.ToString(), (s, e) => box.SelectedText = ClauseNode.Text(t) + " ") { Tag = ct, BeginGroup = ct == 0 });
                }
            var args = new DevExpress.XtraEditors.Filtering.PopupMenuShowingEventArgs(menu, type, node, pt);
            PopupMenuShowing?.Invoke(this, args);
            if (!args.Cancel && menu.Items.Count > 0) menu.ShowPopup(box, pt);
        }
    }
}

namespace DevExpress.XtraFilterEditor
{
    public enum FilterEditorActiveView { Visual, Text }

    /// <summary>Hosts a FilterControl and hands on its settings and events.</summary>
    public class FilterEditorControl : UserControl
    {
        readonly FilterControl filter = new FilterControl { Dock = DockStyle.Fill };
        public FilterEditorControl() { Controls.Add(filter); filter.FilterChanged += (s, e) => FilterChanged?.Invoke(this, e); }
        public FilterColumnCollection FilterColumns => filter.FilterColumns;
        public event FilterChangedEventHandler FilterChanged;
        public CriteriaOperator FilterCriteria { get => filter.FilterCriteria; set => filter.FilterCriteria = value; }
        public string FilterString { get => filter.FilterString; set => filter.FilterString = value; }
        /// <summary>
        /// ActiveView and ViewMode are stored but never read, so the editor is always the text box.
        /// The library can switch between a visual tree view and a text view.
        /// </summary>
        public FilterEditorActiveView ActiveView { get; set; }
        public FilterEditorViewMode ViewMode { get; set; }
        public bool ShowDateTimeOperators { get => filter.ShowDateTimeOperators; set => filter.ShowDateTimeOperators = value; }
        public bool ShowFunctions { get => filter.ShowFunctions; set => filter.ShowFunctions = value; }
        public bool UseMenuForOperandsAndOperators { get => filter.UseMenuForOperandsAndOperators; set => filter.UseMenuForOperandsAndOperators = value; }
        /// <summary>
        /// These appearance colours are stored but never applied to the text in this stub.
        /// </summary>
        public Color AppearanceEmptyValueColor { get; set; }
        public Color AppearanceFieldNameColor { get; set; }
        public Color AppearanceGroupOperatorColor { get; set; }
        public Color AppearanceOperatorColor { get; set; }
        public Color AppearanceValueColor { get; set; }
        public Size CalcBestSize() => filter.CalcBestSize();
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    public enum FilterControlMenuType { Group, Clause, Column, NodeAction, Aggregate }
    public enum FilterChangedAction { RebuildWholeTree, AddNode, RemoveNode, FieldNameChange, OperationChange, ValueChanged, AggregateOperationChange }

    public class FilterColumn
    {
        public FilterColumn(string caption, string fieldName, Type columnType, RepositoryItem editor, FilterColumnClauseClass clauseClass)
        { ColumnCaption = caption; FieldName = fieldName; ColumnType = columnType; ColumnEditor = editor; ClauseClass = clauseClass; }
        public string ColumnCaption { get; }
        public string FieldName { get; }
        public string Name => FieldName;
        public Type ColumnType { get; }
        public RepositoryItem ColumnEditor { get; }
        public FilterColumnClauseClass ClauseClass { get; }
    }
    public class UnboundFilterColumn : FilterColumn
    {
        public UnboundFilterColumn(string caption, string fieldName, Type columnType, RepositoryItem editor, FilterColumnClauseClass clauseClass) : base(caption, fieldName, columnType, editor, clauseClass) { }
    }
    public class FilterColumnCollection : Collection<FilterColumn>
    {
        public FilterColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class Node { }

    /// <summary>One comparison: Elements are the property, the condition, then the values.</summary>
    public class ClauseNode : Node
    {
        readonly CriteriaOperator op;
        readonly List<CriteriaOperator> values;
        ClauseNode(CriteriaOperator op, OperandProperty first, ClauseType operation, List<CriteriaOperator> values, FilterColumn column)
        { this.op = op; FirstOperand = first; Operation = operation; this.values = values; Property = column ?? new FilterColumn(first.PropertyName, first.PropertyName, typeof(object), null, FilterColumnClauseClass.Generic); }
        public OperandProperty FirstOperand { get; }
        public ClauseType Operation { get; }
        public FilterColumn Property { get; }
        public List<object> Elements => new object[] { FirstOperand, Operation }.Concat(values).ToList();
        /// <summary>The value of an element (2 = the first value), null if there is none.</summary>
        public object GetCurrentValue(int elementIndex) => elementIndex >= 2 && elementIndex - 2 < values.Count && values[elementIndex - 2] is OperandValue v ? v.Value : null;
        /// <summary>Sets the value at a value index (0 = the first value) in the criteria.</summary>
        public void ChangeValue(int valueIndex, object value)
        {
            if (valueIndex < 0 || valueIndex >= values.Count) return;
            if (values[valueIndex] is OperandValue v) v.Value = value;
        }

        internal static string Text(ClauseType t) => new[] { "=", "<>", ">", ">=", "<", "<=", "Like", "Like", "Like", "Like", "Is Null", "Is Not Null" }[(int)t];

        /// <summary>
        /// Only a binary comparison, Is Null, Not over a unary operator, or a two-operand Like,
        /// each with a property first, becomes a clause here. Between, In and other functions give
        /// null, while the library's tree has nodes for those clauses too.
        /// </summary>
        internal static ClauseNode From(CriteriaOperator c, FilterColumnCollection columns)
        {
            OperandProperty p = null; ClauseType t = ClauseType.Equals; var vals = new List<CriteriaOperator>();
            switch (c)
            {
                case BinaryOperator b when b.LeftOperand is OperandProperty bp:
                    p = bp; vals.Add(b.RightOperand);
                    t = new[] { ClauseType.Equals, ClauseType.DoesNotEqual, ClauseType.Greater, ClauseType.Less, ClauseType.LessOrEqual, ClauseType.GreaterOrEqual }[(int)b.OperatorType];
                    break;
                case UnaryOperator u when u.OperatorType == UnaryOperatorType.IsNull && u.Operand is OperandProperty up: p = up; t = ClauseType.IsNull; break;
                case UnaryOperator n when n.OperatorType == UnaryOperatorType.Not && n.Operand is UnaryOperator u2 && u2.Operand is OperandProperty np: p = np; t = ClauseType.IsNotNull; break;
                case FunctionOperator f when f.OperatorType == FunctionOperatorType.Like && f.Operands.Count == 2 && f.Operands[0] is OperandProperty fp:
                    p = fp; t = ClauseType.Like; vals.Add(f.Operands[1]); break;
            }
            return p == null ? null : new ClauseNode(c, p, t, vals, columns[p.PropertyName]);
        }
    }

    public class PopupMenuShowingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, FilterControlMenuType menuType, Node currentNode, Point point) { Menu = menu; MenuType = menuType; CurrentNode = currentNode; Point = point; }
        public DXPopupMenu Menu { get; }
        public FilterControlMenuType MenuType { get; }
        public Node CurrentNode { get; }
        public Point Point { get; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class ShowValueEditorEventArgs : EventArgs
    {
        public ShowValueEditorEventArgs(ClauseNode node, RepositoryItem editor) { CurrentNode = node; CustomRepositoryItem = editor; }
        public ClauseNode CurrentNode { get; }
        public RepositoryItem CustomRepositoryItem { get; set; }
    }
    public delegate void ShowValueEditorEventHandler(object sender, ShowValueEditorEventArgs e);
}
