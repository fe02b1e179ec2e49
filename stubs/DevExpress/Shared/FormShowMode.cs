// Stand-in for the UI library: when a form shows itself (a hint only; forms show as usual).
namespace DevExpress.XtraEditors
{
    public enum FormShowMode { Default, AfterInitialization }
}
