// Stand-in for the UI library: the settings of a buttons-panel button (its Tag identifies it in click handlers).
namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IButtonProperties
    {
        object Tag { get; set; }
        string Caption { get; set; }
        string ToolTip { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        System.Drawing.Image Image { get; set; }
    }
}
