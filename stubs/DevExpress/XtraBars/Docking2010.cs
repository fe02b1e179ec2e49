// Stand-in for the UI library's button-panel click arguments and button style (used by the editors' buttons panel).
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }

    public class BaseButtonEventArgs : DevExpress.XtraEditors.ButtonsPanelControl.ButtonEventArgs
    {
        public BaseButtonEventArgs(IButton button) : base(button) { }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}
