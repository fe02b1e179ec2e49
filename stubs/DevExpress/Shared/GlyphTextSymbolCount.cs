// Stand-in for the UI library: how many letters a generated stub glyph shows (held only).
namespace DevExpress.Utils.Drawing
{
    public enum GlyphTextSymbolCount { Default, Single, Two }
}
