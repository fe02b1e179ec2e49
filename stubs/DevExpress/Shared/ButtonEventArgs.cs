// Stand-in for the UI library: the arguments of a buttons-panel click (base of Docking2010.BaseButtonEventArgs).
namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonEventArgs : System.EventArgs
    {
        public ButtonEventArgs(DevExpress.XtraEditors.ButtonPanel.IButton button) { Button = button; }
        public DevExpress.XtraEditors.ButtonPanel.IButton Button { get; }
    }
}
