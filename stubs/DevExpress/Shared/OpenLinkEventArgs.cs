// Stand-in for the UI library: the arguments of a hyperlink's OpenLink event; a handler sets Handled to stop the default opening.
namespace DevExpress.XtraEditors.Controls
{
    public class OpenLinkEventArgs : System.EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
}
