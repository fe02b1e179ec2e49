// Stand-in for the UI library: when a control shows its scroll bars (held by the print preview control).
namespace DevExpress.XtraEditors.ViewInfo
{
    public enum ScrollBarVisibility { Auto, Never, Hidden }
}
