/*
 * Draws the content of a skinned drop-down button. When the button's view info supplies a
 * non-blank description, it lays out the image, the drop-down arrow and the caption itself, then
 * draws the description as a gray second line near the bottom; otherwise it leaves everything to
 * the base painter. IMDropDownButtonViewInfo creates this painter and supplies the description
 * from its owner control. The layout first reserves space for the arrow, then splits what is left
 * between image and caption according to the button's ImageLocation.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Drawing;

namespace iMeetingX.Gui.Controls
{
    public class IMDropDownButtonPainter : SkinDropDownButtonPainter
    {

        public IMDropDownButtonPainter(UserLookAndFeel l) : base(l)
        {
            
        }
        
        protected override void DrawContent(ObjectInfoArgs e)
        {
            // Expects the args to be DropDownButtonObjectInfoArgs whose ViewInfo is an
            // IMDropDownButtonViewInfo, since both casts are dereferenced straight away.
            var descr = ((e as DevExpress.XtraEditors.ViewInfo.DropDownButtonObjectInfoArgs).ViewInfo as IMDropDownButtonViewInfo).Description;

            if (string.IsNullOrWhiteSpace(descr))
            {
                // A null, empty or whitespace-only description gives the stock drawing, so the
                // custom layout below runs only when a description is present.
                base.DrawContent(e);
                return;
            }

            EditorButtonObjectInfoArgs editorButtonObjectInfoArgs = e as EditorButtonObjectInfoArgs;
            // Button kinds without custom content draw nothing at all on this path.
            if (!this.IsCustomContent(editorButtonObjectInfoArgs.Button.Kind))
                return;
            Rectangle bounds = this.GetObjectClientRectangle(e);
            Brush foreBrush = this.GetForeBrush(editorButtonObjectInfoArgs);
            Size imageSize = this.CalcKindSize(editorButtonObjectInfoArgs);
            Size arrowSize = this.CalcDropDownArrowSize(editorButtonObjectInfoArgs);
            this.CalcKindSizeCore(editorButtonObjectInfoArgs);
            bool canDrawCaption = this.CanDrawCaption(editorButtonObjectInfoArgs);
            bool hasImage = !imageSize.IsEmpty;
            // A Glyph button draws its image only when one actually exists, even if a kind size
            // was computed.
            bool drawImage = hasImage && (editorButtonObjectInfoArgs.Button.Kind != ButtonPredefines.Glyph || editorButtonObjectInfoArgs.IsImageExists);
            bool drawArrow = !arrowSize.IsEmpty;
            Rectangle captionBounds = Rectangle.Empty;
            // The image starts at the left edge, centred vertically; for example, a bounds height
            // of 40 and an image height of 16 give a Y offset of 12.
            Rectangle imageBounds = new Rectangle(bounds.X, bounds.Y + (bounds.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
            Rectangle arrowBounds = Rectangle.Empty;
            if (drawArrow)
            {
                // In right-to-left mode the arrow sits at the left, and the content area moves
                // right past it. With an arrow 8 wide and an indent of 4, X grows by 11 and Width
                // shrinks by 12.
                if (editorButtonObjectInfoArgs.RightToLeft)
                {
                    arrowBounds = new Rectangle(bounds.X + 1, bounds.Y + (bounds.Height - arrowSize.Height) / 2, arrowSize.Width, arrowSize.Height);
                    bounds.X += arrowBounds.Width + this.TextGlyphIndent - 1;
                    bounds.Width -= arrowBounds.Width + this.TextGlyphIndent;
                    // imageBounds was computed from the unshifted bounds, so its X has to follow
                    // the shift.
                    imageBounds.X = bounds.X;
                }
                else
                {
                    // Left to right, the arrow sits 1 px in from the right edge, and only the
                    // width of the content area shrinks.
                    arrowBounds = new Rectangle(bounds.Right - arrowSize.Width - 1, bounds.Y + (bounds.Height - arrowSize.Height) / 2, arrowSize.Width, arrowSize.Height);
                    bounds.Width -= arrowBounds.Width + this.TextGlyphIndent;
                }
            }
            // The caption starts with the whole remaining area; each image placement below carves
            // the image's share out of it.
            captionBounds = bounds;
            if (drawImage)
            {
                switch (editorButtonObjectInfoArgs.Button.ImageLocation)
                {
                    case ImageLocation.MiddleCenter:
                        imageBounds.X = bounds.X + (bounds.Width - imageBounds.Width) / 2;
                        break;
                    case ImageLocation.Default:
                    case ImageLocation.MiddleLeft:
                        // The image stays at the left and the caption begins one indent past the
                        // image's right edge.
                        captionBounds.Width = bounds.Width - imageSize.Width - this.TextGlyphIndent;
                        captionBounds.X = imageBounds.Right + this.TextGlyphIndent;
                        break;
                    case ImageLocation.MiddleRight:
                        imageBounds.X = bounds.Right - imageBounds.Width;
                        captionBounds.X = bounds.X;
                        captionBounds.Width = bounds.Width - imageSize.Width - this.TextGlyphIndent;
                        break;
                    case ImageLocation.TopLeft:
                        // For the top placements the caption keeps the lower part of the area, and
                        // the image sits one indent below the top.
                        captionBounds.Height = bounds.Height - imageSize.Height - this.TextGlyphIndent;
                        captionBounds.Y = bounds.Bottom - captionBounds.Height;
                        imageBounds.Y = bounds.Y + this.TextGlyphIndent;
                        break;
                    case ImageLocation.TopRight:
                        captionBounds.Height = bounds.Height - imageSize.Height - this.TextGlyphIndent;
                        captionBounds.Y = bounds.Bottom - captionBounds.Height;
                        imageBounds.Y = bounds.Y + this.TextGlyphIndent;
                        imageBounds.X = bounds.Right - imageBounds.Width;
                        break;
                    case ImageLocation.TopCenter:
                        captionBounds.Height = bounds.Height - imageSize.Height - this.TextGlyphIndent;
                        captionBounds.Y = bounds.Bottom - captionBounds.Height;
                        imageBounds.Y = bounds.Y + this.TextGlyphIndent;
                        imageBounds.X = bounds.X + (bounds.Width - imageBounds.Width) / 2;
                        break;
                    case ImageLocation.BottomCenter:
                        // For the bottom placements the caption keeps the upper part, and the
                        // image goes one indent below the caption's bottom.
                        captionBounds.Height = bounds.Height - imageSize.Height - this.TextGlyphIndent;
                        imageBounds.Y = captionBounds.Bottom + this.TextGlyphIndent;
                        imageBounds.X = bounds.X + (bounds.Width - imageBounds.Width) / 2;
                        break;
                    case ImageLocation.BottomLeft:
                        captionBounds.Height = bounds.Height - imageSize.Height - this.TextGlyphIndent;
                        imageBounds.Y = captionBounds.Bottom + this.TextGlyphIndent;
                        break;
                    case ImageLocation.BottomRight:
                        captionBounds.Height = bounds.Height - imageSize.Height - this.TextGlyphIndent;
                        imageBounds.X = bounds.Right - imageBounds.Width;
                        imageBounds.Y = captionBounds.Bottom + this.TextGlyphIndent;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // When no image is drawn but Button.Image is set, the caption is narrowed to its
                // measured text width and aligned right or centred; other locations keep the full
                // width.
                Size captionTextSize = this.CalcCaptionSize(editorButtonObjectInfoArgs);
                if (editorButtonObjectInfoArgs.Button.Image != null)
                {
                    switch (editorButtonObjectInfoArgs.Button.ImageLocation)
                    {
                        case ImageLocation.MiddleRight:
                            captionBounds.X = captionBounds.Right - captionTextSize.Width;
                            captionBounds.Width = captionTextSize.Width;
                            break;
                        case ImageLocation.Default:
                        case ImageLocation.MiddleCenter:
                            captionBounds.X += (captionBounds.Width - captionTextSize.Width) / 2;
                            captionBounds.Width = captionTextSize.Width;
                            break;
                    }
                }
            }
            // An empty caption rectangle suppresses both the caption and the description below.
            if (!canDrawCaption)
                captionBounds = Rectangle.Empty;
            if (!this.IsTextOnlyDrawing && drawImage)
                this.DrawKindImage(editorButtonObjectInfoArgs, imageBounds);
            if (drawArrow)
                this.DrawDropDownArrow(editorButtonObjectInfoArgs, arrowBounds);
            if (!captionBounds.IsEmpty)
            {
                AppearanceObject style = this.GetStyle(editorButtonObjectInfoArgs);
                StringFormat stringFormat = style.GetStringFormat();
                // The style's hotkey prefix is saved here and put back after the caption is drawn,
                // so the temporary setting does not outlast this call.
                System.Drawing.Text.HotkeyPrefix hotkeyPrefix1 = stringFormat.HotkeyPrefix;
                System.Drawing.Text.HotkeyPrefix hotkeyPrefix2 = editorButtonObjectInfoArgs.ShowHotKeyPrefix ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.Hide;
                stringFormat.HotkeyPrefix = ControlUtils.GetHotkeyPrefix(style.TextOptions.HotkeyPrefix, hotkeyPrefix2);

                // Insets the caption by 10 px on each side and moves it down 3 px; for example, a
                // caption 120 wide at X 0 becomes 100 wide at X 10.
                captionBounds.X += 10;
                captionBounds.Width -= 20;
                captionBounds.Y += 3;

                this.ButtonPainter.DrawCaption(editorButtonObjectInfoArgs, editorButtonObjectInfoArgs.Button.Caption, style.Font, foreBrush, captionBounds, stringFormat);
                stringFormat.HotkeyPrefix = hotkeyPrefix1;

                // The description is fetched again from the same view info; the earlier check
                // already guarantees it is not blank.
                descr = ((e as DevExpress.XtraEditors.ViewInfo.DropDownButtonObjectInfoArgs).ViewInfo as IMDropDownButtonViewInfo).Description;

                if (!String.IsNullOrEmpty(descr))
                {
                    // The description reuses the caption's horizontal strip but starts 16 px above
                    // the bottom of the content bounds. It is drawn in the active skin's GrayText
                    // colour, and the brush is disposed after use.
                    captionBounds.Y = bounds.Bottom - 16;
                    using (Brush brush = new SolidBrush(LookAndFeelHelper.GetSystemColor(UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.GrayText)))
                    {
                        this.ButtonPainter.DrawCaption(editorButtonObjectInfoArgs, descr, style.Font, brush, captionBounds, stringFormat);
                    }
                }
            }
        }
    }
}
