// Stand-in for the UI library's tool tip settings and key shortcuts (they hold their values).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

    /// <summary>The tool tip settings of the controls that use it (held only).</summary>
    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }
        public ToolTipLocation ToolTipLocation { get; set; }
    }

    public class SuperToolTip { }

    public struct KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static KeyShortcut Empty => new KeyShortcut(Keys.None);
        public bool IsExist => Key != Keys.None;
        public override string ToString() => IsExist ? new KeysConverter().ConvertToString(Key) : "";
    }
}
