// Stand-in for the UI library: how an image is placed in its bounds (held only).
namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, ZoomInside, ZoomOutside, Squeeze, StretchHorizontal, StretchVertical }
}
