// Stand-in for the UI library: letter case of generated stub glyphs (held only).
namespace DevExpress.Utils.Drawing
{
    public enum GlyphTextCaseMode { Default, Upper, Lower }
}
