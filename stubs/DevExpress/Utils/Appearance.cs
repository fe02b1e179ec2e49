// Stand-in for the UI library's appearance objects: they hold colours, font and text options and paint with them.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Holds the colours, font and text options of an element and uses them to paint with
    /// System.Drawing or to set a Windows Forms control's font and colours. A change to the font,
    /// colours, deltas or text options of an AppearanceObject raises Changed. ApplyTo and GetFont
    /// add FontStyleDelta and FontSizeDelta to a base font, and GraphicsCache forwards drawing
    /// calls to the Graphics it wraps.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        HorzAlignment h; VertAlignment v; WordWrap w; Trimming t; HKeyPrefix k;
        internal Action Changed;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get => v; set { v = value; Changed?.Invoke(); } }
        public WordWrap WordWrap { get => w; set { w = value; Changed?.Invoke(); } }
        public Trimming Trimming { get => t; set { t = value; Changed?.Invoke(); } }
        public HKeyPrefix HotkeyPrefix { get => k; set { k = value; Changed?.Invoke(); } }

        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            f.Trimming = Trimming == Trimming.None ? StringTrimming.None : Trimming == Trimming.Character ? StringTrimming.Character
                : Trimming == Trimming.Word ? StringTrimming.Word : Trimming == Trimming.EllipsisWord ? StringTrimming.EllipsisWord
                : Trimming == Trimming.EllipsisPath ? StringTrimming.EllipsisPath : StringTrimming.EllipsisCharacter;
            f.HotkeyPrefix = HotkeyPrefix == HKeyPrefix.Show ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.None;
            return f;
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject : IDisposable
    {
        Font font; Color fore, back, back2, border; FontStyle styleDelta; float sizeDelta;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions { Changed = OnChanged }; }
        /// <summary>Raised when a value that shows changes, so the owning control can re-apply it.</summary>
        public event EventHandler Changed;
        public string Name { get; set; }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        /// <summary>
        /// Only the Font setter turns on its Use option in this stub: ForeColor, BackColor and
        /// BorderColor leave UseForeColor, UseBackColor and UseBorderColor as they are, unlike the
        /// library, which sets them when a colour is assigned.
        /// </summary>
        public Color ForeColor { get => fore; set { fore = value; OnChanged(); } }
        public Color BackColor { get => back; set { back = value; OnChanged(); } }
        public Color BorderColor { get => border; set { border = value; OnChanged(); } }
        public Image Image { get; set; }
        public FontStyle FontStyleDelta { get => styleDelta; set { styleDelta = value; OnChanged(); } }
        public float FontSizeDelta { get => sizeDelta; set { sizeDelta = value; OnChanged(); } }
        internal bool HasFont => font != null || styleDelta != FontStyle.Regular || sizeDelta != 0;
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Puts the set values on a Windows Forms control (font, colours).</summary>
        public void ApplyTo(System.Windows.Forms.Control c, Font baseFont = null)
        {
            if (HasFont)
            {
                var f = font ?? baseFont ?? c.Parent?.Font ?? c.Font;
                var nf = styleDelta == FontStyle.Regular && sizeDelta == 0 ? f : new Font(f.FontFamily, Math.Max(1f, f.Size + sizeDelta), f.Style | styleDelta);
                if (!nf.Equals(c.Font)) c.Font = nf;
            }
            if (!fore.IsEmpty && c.ForeColor != fore) c.ForeColor = fore;
            if (!back.IsEmpty && c.BackColor != back) try { c.BackColor = back; } catch (ArgumentException) { }
        }
        internal static System.Drawing.ContentAlignment ToContentAlignment(TextOptions t)
        {
            int col = t.HAlignment == HorzAlignment.Center ? 1 : t.HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = t.VAlignment == VertAlignment.Top ? 0 : t.VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (System.Drawing.ContentAlignment)(1 << (row * 4 + col));
        }

        public Font GetFont()
        {
            var f = Font;
            if (FontStyleDelta == FontStyle.Regular && FontSizeDelta == 0) return f;
            return new Font(f.FontFamily, Math.Max(1f, f.Size + FontSizeDelta), f.Style | FontStyleDelta);
        }
        public Color GetForeColor() => ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;
        public Color GetBackColor() => BackColor.IsEmpty ? SystemColors.Window : BackColor;
        /// <summary>
        /// Ignores the cache and returns a new brush on each call, which the caller must dispose,
        /// as FillRectangle does, unlike the library, which takes the brush from the cache.
        /// </summary>
        public Brush GetForeBrush(GraphicsCache cache) => new SolidBrush(GetForeColor());
        public Brush GetBackBrush(GraphicsCache cache) => new SolidBrush(GetBackColor());
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public void FillRectangle(GraphicsCache cache, Rectangle bounds) { using (var b = GetBackBrush(cache)) cache.FillRectangle(b, bounds); }
        public void DrawBackground(GraphicsCache cache, Rectangle bounds) => FillRectangle(cache, bounds);

        public void Assign(AppearanceObject src)
        {
            if (src == null) return;
            font = src.font; fore = src.fore; back = src.back; back2 = src.back2; border = src.border;
            styleDelta = src.styleDelta; sizeDelta = src.sizeDelta; Image = src.Image;
            var o = src.Options; Options.UseFont = o.UseFont; Options.UseForeColor = o.UseForeColor; Options.UseBackColor = o.UseBackColor;
            Options.UseBorderColor = o.UseBorderColor; Options.UseTextOptions = o.UseTextOptions;
            var t = src.TextOptions; TextOptions.HAlignment = t.HAlignment; TextOptions.VAlignment = t.VAlignment;
            TextOptions.WordWrap = t.WordWrap; TextOptions.Trimming = t.Trimming; TextOptions.HotkeyPrefix = t.HotkeyPrefix;
            OnChanged();
        }
        public void Dispose() { }
        public override string ToString() => Name ?? "";
        static class Control { public static Font DefaultFont => System.Windows.Forms.Control.DefaultFont; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps the Graphics of a paint event.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(System.Windows.Forms.PaintEventArgs e) : this(e.Graphics) { }
        public Graphics Graphics { get; }
        public void DrawString(string s, Font font, Brush brush, Rectangle r, StringFormat f) => Graphics.DrawString(s, font, brush, r, f);
        public void DrawString(string s, Font font, Brush brush, RectangleF r, StringFormat f) => Graphics.DrawString(s, font, brush, r, f);
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void Dispose() { }
    }
}
