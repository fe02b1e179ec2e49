// Stand-in for the UI library: paint info of an element, the painter that draws it, and an inner element of another.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class ObjectInfoArgs
    {
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }

    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e) { }
        /// <summary>Draws the element with the given cache.</summary>
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
        {
            var old = e.Cache;
            e.Cache = cache;
            painter?.DrawObject(e);
            e.Cache = old;
        }
    }

    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; }
        public ObjectPainter ElementPainter { get; set; }
        public ObjectInfoArgs ElementInfo { get; set; }
        public bool Visible { get; set; } = true;
    }
}
