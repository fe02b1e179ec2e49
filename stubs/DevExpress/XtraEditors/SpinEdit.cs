// Stand-in for the UI library's spin, time, date and memo editors: a TextBox (or DateTimePicker) with up/down buttons.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor with up/down buttons, Up/Down keys and the mouse wheel stepping its value.</summary>
    public abstract class BaseSpinEdit : ButtonEdit
    {
        protected BaseSpinEdit()
        {
            var spin = new SpinButtons { Dock = DockStyle.Right, Width = 16 };
            spin.Spin += up => { if (!Properties.ReadOnly) DoSpin(up); };
            Controls.Add(spin);
        }
        /// <summary>The up and down arrows; a click on the upper half spins up.</summary>
        sealed class SpinButtons : Control
        {
            public event Action<bool> Spin;
            public SpinButtons() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.ResizeRedraw, true); }
            protected override void OnPaint(PaintEventArgs e)
            {
                int h = Height / 2;
                ControlPaint.DrawScrollButton(e.Graphics, 0, 0, Width, h, ScrollButton.Up, ButtonState.Flat);
                ControlPaint.DrawScrollButton(e.Graphics, 0, h, Width, Height - h, ScrollButton.Down, ButtonState.Flat);
            }
            /// <summary>
            /// A press spins one step only. The library's spin buttons keep repeating the step
            /// while the mouse button is held down.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) Spin?.Invoke(e.Y < Height / 2); }
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemBaseSpinEdit();
        public new RepositoryItemBaseSpinEdit Properties => (RepositoryItemBaseSpinEdit)base.Properties;
        protected override bool IsNativeButton(EditorButton b) => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.Glyph && b.Image == null && b.Caption.Length == 0;
        public event SpinEventHandler Spin;

        /// <summary>Raises Spin and, unless a handler did it, steps the value up or down.</summary>
        protected virtual void DoSpin(bool isUp)
        {
            var e = new SpinEventArgs(isUp);
            Properties.RaiseSpin(this, e); Spin?.Invoke(this, e);
            if (!e.Handled) { int caret = TextBox.SelectionStart; OnSpin(isUp); IsModified = true; TextBox.SelectionStart = Math.Min(caret, TextBox.TextLength); }
        }
        protected abstract void OnSpin(bool isUp);
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) { DoSpin(e.KeyCode == Keys.Up); e.Handled = true; }
        }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); if (ContainsFocus && !Properties.ReadOnly && e.Delta != 0) DoSpin(e.Delta > 0); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); UpdateInner(); }
        protected override void UpdateInner() => RunSynced(() => Inner.Text = EditValue == null ? "" : FormatValue(EditValue));
        protected virtual string FormatValue(object v) => Properties.GetDisplayText(v);
    }

    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { base.EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value { get => EditValue == null ? 0m : Convert.ToDecimal(EditValue); set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => base.EditValue = value == null || value is DBNull ? null : (object)Properties.Clamp(Convert.ToDecimal(value)); }
        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return Properties.AllowNullInput == DefaultBoolean.True ? null : EditValue;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? (object)Properties.Clamp(Properties.IsFloatValue ? d : Math.Round(d)) : EditValue;
        }
        protected override void OnSpin(bool isUp) => Value = Properties.Clamp(Value + (isUp ? Properties.Increment : -Properties.Increment));
        protected override string FormatValue(object v)
        {
            var p = Properties;
            if (p.DisplayFormat.FormatType != FormatType.None && p.DisplayFormat.FormatString.Length > 0) return p.DisplayFormat.GetDisplayText(v);
            if (p.Mask.EditMask.Length > 0) try { return Convert.ToDecimal(v).ToString(p.Mask.EditMask, CultureInfo.CurrentCulture); } catch (FormatException) { }
            return Convert.ToDecimal(v).ToString(CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Edits a time of day as text (HH:mm by default); spinning changes the part under the caret.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit() { base.EditValue = DateTime.Today; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        public DateTime Time { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected string Mask => Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : "HH:mm";
        protected override string FormatValue(object v) => v is DateTime d ? d.ToString(Mask, CultureInfo.CurrentCulture) : Convert.ToString(v);
        protected override object ParseText(string text)
        {
            if (DateTime.TryParseExact(text, Mask, CultureInfo.CurrentCulture, DateTimeStyles.None, out var t) || DateTime.TryParse(text, out t))
                return Time.Date + t.TimeOfDay;
            return EditValue;
        }
        /// <summary>The unit of the format part at the caret: 'H' hours, 'm' minutes, 's' seconds.</summary>
        protected char PartAtCaret()
        {
            var m = Mask; int i = Math.Max(0, Math.Min(TextBox.SelectionStart, m.Length - 1));
            for (int k = i; k >= 0; k--) { char c = char.ToLowerInvariant(m[k]); if (c == 'h' || c == 'm' || c == 's') return c == 'h' ? 'H' : c; }
            return 'H';
        }
        protected override void OnSpin(bool isUp)
        {
            int d = isUp ? 1 : -1; var p = PartAtCaret();
            var t = Time.TimeOfDay + (p == 'H' ? TimeSpan.FromHours(d) : p == 'm' ? TimeSpan.FromMinutes(d) : TimeSpan.FromSeconds(d));
            t = TimeSpan.FromTicks((t.Ticks % TimeSpan.TicksPerDay + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay);
            Time = Time.Date + t;
        }
    }

    /// <summary>Edits a duration as text (HH:mm by default).</summary>
    public class TimeSpanEdit : TimeEdit
    {
        public TimeSpanEdit() { base.EditValue = TimeSpan.Zero; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeSpanEdit();
        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;
        public TimeSpan TimeSpan { get => EditValue is TimeSpan t ? t : TimeSpan.Zero; set => EditValue = value; }
        protected override string FormatValue(object v) => v is TimeSpan t ? RepositoryItemTimeSpanEdit.Format(t, Mask) : Convert.ToString(v);
        protected override object ParseText(string text)
        {
            var parts = text.Split(':');
            if (parts.Length < 2 || !int.TryParse(parts[0].Trim(), out var h) || !int.TryParse(parts[1].Trim(), out var m)) return EditValue;
            int s = parts.Length > 2 && int.TryParse(parts[2].Trim(), out var ss) ? ss : 0;
            return new TimeSpan(h, m, s);
        }
        protected override void OnSpin(bool isUp)
        {
            int d = isUp ? 1 : -1; var p = PartAtCaret();
            var t = TimeSpan + (p == 'H' ? TimeSpan.FromHours(d) : p == 'm' ? TimeSpan.FromMinutes(d) : TimeSpan.FromSeconds(d));
            TimeSpan = t < TimeSpan.Zero ? TimeSpan.Zero : t;
        }
    }

    /// <summary>A date (and time) editor over a DateTimePicker; a null EditValue shows blank.</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        DateTimePicker Picker => (DateTimePicker)Inner;
        protected override Control CreateInner()
        {
            // This stub edits through a native DateTimePicker with up/down parts. The library's
            // DateEdit instead edits the date as text in its own text box.
            var p = new DateTimePicker { Format = DateTimePickerFormat.Custom, ShowUpDown = true };   // the editor's own button opens its calendar
            p.ValueChanged += (s, e) => OnInnerChanged(p.Value);
            p.KeyDown += (s, e) => { if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && Properties.AllowNullInput != DefaultBoolean.False) { EditValue = null; IsModified = true; } };
            return p;
        }
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => base.EditValue = value is DBNull ? null : value; }
        /// <summary>A .NET date format for the picker from the mask or display format ("g", "d", ... or a custom pattern).</summary>
        string Pattern()
        {
            var f = Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : Properties.DisplayFormat.FormatString.Length > 0 ? Properties.DisplayFormat.FormatString : "d";
            var dt = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (f)
            {
                case "d": return dt.ShortDatePattern;
                case "D": return dt.LongDatePattern;
                case "g": return dt.ShortDatePattern + " " + dt.ShortTimePattern;
                case "G": return dt.ShortDatePattern + " " + dt.LongTimePattern;
                case "f": return dt.LongDatePattern + " " + dt.ShortTimePattern;
                case "F": return dt.FullDateTimePattern;
                case "t": return dt.ShortTimePattern;
                case "T": return dt.LongTimePattern;
                default: return f.Replace("{0:", "").Replace("}", "");
            }
        }
        protected override void UpdateInner() => RunSynced(() =>
        {
            if (EditValue is DateTime d) { Picker.CustomFormat = Pattern(); Picker.Value = d < Picker.MinDate ? Picker.MinDate : d > Picker.MaxDate ? Picker.MaxDate : d; }
            else Picker.CustomFormat = " ";
            Picker.Invalidate();   // Mono's picker doesn't repaint for a new format
        });
        protected override void OnEditValueChanged() { if (EditValue is DateTime && Picker.CustomFormat == " ") RunSynced(() => { Picker.CustomFormat = Pattern(); Picker.Invalidate(); }); base.OnEditValueChanged(); }
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); if (EditValue is DateTime) RunSynced(() => Picker.CustomFormat = Pattern()); }
        /// <summary>A calendar as large as its days need (Mono draws them only at a larger font); a picked day is taken and validated at once.</summary>
        protected override Control CreatePopupContent()
        {
            // The popup here shows only a month calendar. The library's popup can also show a time
            // editor when CalendarTimeEditing is on, but this stub never reads that property.
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            calendar.Font = new Font(calendar.Font.FontFamily, calendar.Font.SizeInPoints + 2.25f);
            if (EditValue is DateTime d) calendar.SetDate(d);
            calendar.DateSelected += (s, e) => { CancelPopup(); EditValue = e.Start.Date + (EditValue is DateTime t ? t.TimeOfDay : TimeSpan.Zero); IsModified = true; DoValidate(); };
            Properties.PopupFormMinSize = calendar.Size;
            return calendar;
        }
    }

    public class MemoEdit : TextEdit
    {
        protected override TextBox CreateTextBox() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, WordWrap = true, AutoSize = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (TextBox == null) return;
            TextBox.ScrollBars = Properties.ScrollBars; TextBox.WordWrap = Properties.WordWrap; TextBox.AcceptsTab = Properties.AcceptsTab; TextBox.AcceptsReturn = Properties.AcceptsReturn;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class SpinEventArgs : System.ComponentModel.HandledEventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public enum TimeEditStyle { SpinButtons, TouchUI }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public event SpinEventHandler Spin;
        internal void RaiseSpin(object sender, SpinEventArgs e) => Spin?.Invoke(sender, e);
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        /// <summary>Keeps a value in MinValue..MaxValue (no limits when both are 0).</summary>
        internal decimal Clamp(decimal v) => MinValue == 0 && MaxValue == 0 ? v : Math.Max(MinValue, Math.Min(MaxValue, v));
        public override BaseEdit CreateEditor() => new SpinEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        /// <summary>
        /// The value is stored only, and this stub always shows spin buttons. The library shows a
        /// touch-style popup when TouchUI is chosen.
        /// </summary>
        public TimeEditStyle TimeEditStyle { get; set; }
        public override BaseEdit CreateEditor() => new TimeEdit();
        public override string GetDisplayText(object v) => v is DateTime d ? d.ToString(Mask.EditMask.Length > 0 ? Mask.EditMask : "HH:mm") : base.GetDisplayText(v);
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit
    {
        public bool AllowEditDays { get; set; } = true;
        public bool AllowEditSeconds { get; set; } = true;
        public override BaseEdit CreateEditor() => new TimeSpanEdit();
        /// <summary>Writes a duration by an HH/mm/ss pattern (hours are total hours).</summary>
        internal static string Format(TimeSpan t, string mask) =>
            mask.Replace("HH", ((int)t.TotalHours).ToString("00")).Replace("H", ((int)t.TotalHours).ToString()).Replace("mm", t.Minutes.ToString("00")).Replace("ss", t.Seconds.ToString("00"));
        public override string GetDisplayText(object v) => v is TimeSpan t ? Format(t, Mask.EditMask.Length > 0 ? Mask.EditMask : "HH:mm") : base.GetDisplayText(v);
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean CalendarTimeEditing { get; set; }
        /// <summary>
        /// MinValue and MaxValue are stored only. The picker and the calendar here are not limited
        /// by them, unlike the library, where dates outside them cannot be chosen.
        /// </summary>
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public override BaseEdit CreateEditor() => new DateEdit();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical; bool wordWrap = true, acceptsTab, acceptsReturn = true;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get => wordWrap; set { wordWrap = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get => acceptsTab; set { acceptsTab = value; OnPropertiesChanged(); } }
        public bool AcceptsReturn { get => acceptsReturn; set { acceptsReturn = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() => new MemoEdit();
    }
}
