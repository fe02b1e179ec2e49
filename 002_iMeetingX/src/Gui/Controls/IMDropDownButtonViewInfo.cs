/*
 * Plugs the custom painter into the drop-down button and exposes the owner control's Description,
 * which the painter checks to choose between stock and two-line drawing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace iMeetingX.Gui.Controls
{
    public class IMDropDownButtonViewInfo : DropDownButtonViewInfo
    {
        public IMDropDownButtonViewInfo(DropDownButton owner) :
            base(owner)
        {
        }
        protected override EditorButtonPainter GetButtonPainter()
        {
            return new IMDropDownButtonPainter(LookAndFeel);
        }

        public string Description { get => (OwnerControl as IMDropDownButton).Description; }
    }
}
