// Stand-in for the UI library: handler of a hyperlink's OpenLink event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}
