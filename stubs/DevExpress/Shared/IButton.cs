// Stand-in for the UI library: a button of a buttons panel, as handed to its click events.
namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton
    {
        IButtonProperties Properties { get; }
    }
    public interface IButton : IBaseButton { }
}
