// Stand-in for the UI library: something a drop-down button opens (PopupMenu, PopupControlContainer, GalleryDropDown).
namespace DevExpress.Utils.Menu
{
    public interface IDXDropDownControl
    {
        /// <summary>Shows the drop-down at a point in screen coordinates.</summary>
        void Show(System.Windows.Forms.Control owner, System.Drawing.Point screenPoint);
        void Hide();
        bool Visible { get; }
    }
}
