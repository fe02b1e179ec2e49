// Stand-in for the UI library's editor buttons: the buttons a ButtonEdit shows beside its text.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph = 0, Close, Right, Left, Up, Down, Ellipsis, Combo, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageOptions = imageOptions ?? new EditorButtonImageOptions(); }
        /// <summary>
        /// The shortcut, tooltip and tag are kept, but the four appearance objects and superTip are
        /// accepted and then dropped in this stub. The library keeps them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled,
            string toolTip, object tag, SuperToolTip superTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions) { Shortcut = shortcut; ToolTip = toolTip; Tag = tag; }
        internal EditorButtonCollection Collection;
        public event EventHandler Changed;
        ButtonPredefines kind; bool visible = true, enabled = true; string caption = "";
        public ButtonPredefines Kind { get => kind; set { kind = value; OnChanged(); } }
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set { ImageOptions.Image = value; OnChanged(); } }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }
        public int Index => Collection?.IndexOf(this) ?? -1;
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; item.Changed += Raise; base.InsertItem(index, item); Raise(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { this[index].Changed -= Raise; base.RemoveItem(index); Raise(this, EventArgs.Empty); }
        protected override void ClearItems() { foreach (var b in this) b.Changed -= Raise; base.ClearItems(); Raise(this, EventArgs.Empty); }
        void Raise(object s, EventArgs e) => CollectionChanged?.Invoke(this, e);
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
}
