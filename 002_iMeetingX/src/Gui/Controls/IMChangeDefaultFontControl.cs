/*
 * An invisible helper control the designer drops on a view: the font set in DefaultFontProperty
 * becomes the font of the control it is placed on, so that control's children inherit it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Gui.Controls
{
    public class IMChangeDefaultFontControl : Control
    {
        private Font _defaultFont;

        public IMChangeDefaultFontControl()
        {
            Visible = false;
        }

        public Font DefaultFontProperty
        {
            get { return _defaultFont ?? Control.DefaultFont; }
            set { _defaultFont = value; applyFont(); }
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            applyFont();
        }

        private void applyFont()
        {
            if (_defaultFont != null && Parent != null) Parent.Font = _defaultFont;
        }
    }
}
