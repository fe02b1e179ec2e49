// Stand-in for the UI library: a menu manager (RibbonControl, BarManager) that editors' MenuManager properties hold.
namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { }
}
