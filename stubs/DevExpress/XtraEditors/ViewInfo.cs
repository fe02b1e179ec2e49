// Stand-in for the UI library's editor view infos and painters: plain holders of what the program's own painters override or call.
// The stand-in's controls paint natively; these classes only compute and draw when the program calls them.
using System;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Where and what an editor draws.</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo() { }
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public Rectangle Bounds { get; set; }
        public Rectangle ContentRect { get; set; }
        public object EditValue { get; set; }
        public virtual string DisplayText => Item != null ? Item.GetDisplayText(EditValue) : Convert.ToString(EditValue);
        public BorderStyles DefaultBorderStyle { get; set; }
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public virtual BaseEditPainter Painter => new BaseEditPainter();
        public virtual void CalcViewInfo(Graphics g) { ContentRect = DefaultBorderStyle == BorderStyles.NoBorder ? Bounds : Rectangle.Inflate(Bounds, -1, -1); }
    }

    public class ButtonEditViewInfo : TextEditViewInfo { public ButtonEditViewInfo(RepositoryItem item) : base(item) { } }
    public class MemoEditViewInfo : TextEditViewInfo { public MemoEditViewInfo(RepositoryItem item) : base(item) { } }
    public class MemoExEditViewInfo : ButtonEditViewInfo { public MemoExEditViewInfo(RepositoryItem item) : base(item) { } }

    public class EditorButtonObjectInfoArgs : ObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button, AppearanceObject appearance) { Button = button; Appearance = appearance ?? new AppearanceObject(); }
        public EditorButton Button { get; }
        public AppearanceObject Appearance { get; }
        public bool IsImageExists => Button?.Image != null;
        public bool RightToLeft { get; set; }
        public bool ShowHotKeyPrefix { get; set; }
    }

    public class DropDownButtonObjectInfoArgs : EditorButtonObjectInfoArgs
    {
        public DropDownButtonObjectInfoArgs(DropDownButtonViewInfo viewInfo, EditorButton button, AppearanceObject appearance) : base(button, appearance) { ViewInfo = viewInfo; }
        public DropDownButtonViewInfo ViewInfo { get; }
    }

    /// <summary>The view info of a DropDownButton: its look and feel, owner and button painter.</summary>
    public class DropDownButtonViewInfo
    {
        public DropDownButtonViewInfo(DropDownButton owner) { OwnerControl = owner; }
        public DropDownButton OwnerControl { get; }
        public UserLookAndFeel LookAndFeel => OwnerControl?.LookAndFeel ?? UserLookAndFeel.Default;
        protected virtual EditorButtonPainter GetButtonPainter() => new SkinDropDownButtonPainter(LookAndFeel);
        public EditorButtonPainter ButtonPainter => GetButtonPainter();
    }

    public class ImageListBoxViewInfo
    {
        public static readonly ObjectState[] stateAppearances = { ObjectState.Normal, ObjectState.Hot, ObjectState.Pressed, ObjectState.Disabled, ObjectState.Selected };
        public AppearanceDefault PaintAppearance { get; } = new AppearanceDefault();
    }

    /// <summary>The appearances of a list's item states.</summary>
    public class AppearanceDefault
    {
        readonly System.Collections.Generic.Dictionary<ObjectState, AppearanceObject> map = new System.Collections.Generic.Dictionary<ObjectState, AppearanceObject>();
        public AppearanceObject GetAppearance(ObjectState state) => map.TryGetValue(state, out var a) ? a : map[state] = new AppearanceObject();
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs : ObjectInfoArgs
    {
        public ControlGraphicsInfoArgs(DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; }
    }

    /// <summary>Draws an editor: background, then content (text).</summary>
    public class BaseEditPainter
    {
        /// <summary>
        /// Draws only the text. The library's painter also draws the editor's background and
        /// border.
        /// </summary>
        public virtual void Draw(ControlGraphicsInfoArgs info) { DrawContent(info); }
        protected virtual void DrawContent(ControlGraphicsInfoArgs info) { DrawText(info); }
        protected virtual void DrawText(ControlGraphicsInfoArgs info)
        {
            var vi = info.ViewInfo;
            info.Cache?.DrawString(vi.DisplayText, vi.PaintAppearance.GetFont(), SystemBrushes.ControlText, vi.ContentRect, vi.PaintAppearance.GetStringFormat());
        }
    }
    public class TextEditPainter : BaseEditPainter { }
    public class ButtonEditPainter : TextEditPainter { }
    /// <summary>A popup editor's painter: glyph, then text.</summary>
    public class BlobBaseEditPainter : ButtonEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info) { DrawGlyph(info); DrawText(info); }
        protected virtual void DrawGlyph(ControlGraphicsInfoArgs info) { }
    }

    /// <summary>Draws an editor button: background, kind glyph or image, caption.</summary>
    public class EditorButtonPainter : ObjectPainter
    {
        public EditorButtonPainter() { }
        public EditorButtonPainter(UserLookAndFeel lookAndFeel) { LookAndFeel = lookAndFeel; }
        public UserLookAndFeel LookAndFeel { get; }
        public virtual EditorButtonPainter ButtonPainter => this;
        protected virtual int TextGlyphIndent => 4;
        protected virtual bool IsTextOnlyDrawing => false;
        public override void DrawObject(ObjectInfoArgs e) { DrawContent(e); }
        /// <summary>
        /// Draws only the button's image or caption, with no button frame or kind glyph such as a
        /// combo arrow. The library's painter draws both.
        /// </summary>
        protected virtual void DrawContent(ObjectInfoArgs e)
        {
            var a = e as DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs;
            if (a == null) return;
            var r = GetObjectClientRectangle(e);
            if (a.IsImageExists) DrawKindImage(a, r);
            else if (CanDrawCaption(a)) using (var f = GetStyle(a).GetStringFormat()) DrawCaption(a, a.Button.Caption, GetStyle(a).GetFont(), GetForeBrush(a), r, f);
        }
        protected virtual bool IsCustomContent(ButtonPredefines kind) => kind == ButtonPredefines.Glyph;
        protected virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) => Rectangle.Inflate(e.Bounds, -2, -2);
        protected virtual Brush GetForeBrush(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => new SolidBrush(GetStyle(e).GetForeColor());
        protected virtual AppearanceObject GetStyle(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => e.Appearance;
        protected virtual Size CalcKindSize(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => e.Button?.Image?.Size ?? Size.Empty;
        protected virtual Size CalcKindSizeCore(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => CalcKindSize(e);
        protected virtual Size CalcDropDownArrowSize(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => Size.Empty;
        protected virtual Size CalcCaptionSize(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => System.Windows.Forms.TextRenderer.MeasureText(e.Button?.Caption ?? "", GetStyle(e).GetFont());
        protected virtual bool CanDrawCaption(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => !string.IsNullOrEmpty(e.Button?.Caption);
        protected virtual void DrawKindImage(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e, Rectangle bounds) { if (e.Button?.Image != null) e.Graphics?.DrawImage(e.Button.Image, bounds); }
        protected virtual void DrawDropDownArrow(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e, Rectangle bounds)
        {
            int x = bounds.X + bounds.Width / 2 - 3, y = bounds.Y + bounds.Height / 2 - 1;
            e.Graphics?.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
        public virtual void DrawCaption(ObjectInfoArgs e, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format) => e.Cache?.DrawString(caption, font, brush, bounds, format);
    }

    public class SkinEditorButtonPainter : EditorButtonPainter { public SkinEditorButtonPainter(UserLookAndFeel lookAndFeel) : base(lookAndFeel) { } }
    /// <summary>A drop-down button's painter: adds the arrow.</summary>
    public class SkinDropDownButtonPainter : SkinEditorButtonPainter
    {
        public SkinDropDownButtonPainter(UserLookAndFeel lookAndFeel) : base(lookAndFeel) { }
        protected override Size CalcDropDownArrowSize(DevExpress.XtraEditors.ViewInfo.EditorButtonObjectInfoArgs e) => new Size(8, 5);
    }
}

namespace DevExpress.Utils
{
    public static class ControlUtils
    {
        /// <summary>The hotkey prefix an option asks for, or the default one.</summary>
        public static System.Drawing.Text.HotkeyPrefix GetHotkeyPrefix(HKeyPrefix option, System.Drawing.Text.HotkeyPrefix defaultPrefix) =>
            option == HKeyPrefix.Show ? System.Drawing.Text.HotkeyPrefix.Show : option == HKeyPrefix.Hide ? System.Drawing.Text.HotkeyPrefix.Hide : option == HKeyPrefix.None ? System.Drawing.Text.HotkeyPrefix.None : defaultPrefix;
    }
}

namespace DevExpress.LookAndFeel
{
    public static class LookAndFeelHelper
    {
        /// <summary>A system colour as the look and feel shows it (the system colour itself here).</summary>
        public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color color) => color;
    }
}
