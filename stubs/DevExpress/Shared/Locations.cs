// Stand-in for the UI library: a side relative to something (held only).
namespace DevExpress.Utils
{
    public enum Locations { Default, Left, Top, Right, Bottom }
}
