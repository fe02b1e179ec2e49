// Stand-in for the UI library: when a grid opens a cell's editor (a value the grid views hold).
namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
}
