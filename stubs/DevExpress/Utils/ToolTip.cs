// Stand-in for the UI library's tool tips, image collections and key shortcuts (they hold their values).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

    /// <summary>Shows tool tips for the controls that use it, through a Windows Forms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public ToolTipLocation ToolTipLocation { get; set; }
        public bool AllowHtmlText { get; set; }
        public void SetToolTip(Control c, string text) => tip.SetToolTip(c, text);
        public void ShowHint(string text, Point screenPoint) { var f = Form.ActiveForm; if (f != null) tip.Show(text, f, f.PointToClient(screenPoint), 3000); }
        public void HideHint() { var f = Form.ActiveForm; if (f != null) tip.Hide(f); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class ToolTipItem { public string Text { get; set; } public Image Image { get; set; } }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : ToolTipItem { }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public bool AllowHtmlText { get; set; }
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }

    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public List<Image> Images { get; } = new List<Image>();
        public void AddImage(Image image) => Images.Add(image);
    }

    public struct KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static KeyShortcut Empty => new KeyShortcut(Keys.None);
        public bool IsExist => Key != Keys.None;
        public override string ToString() => IsExist ? new KeysConverter().ConvertToString(Key) : "";
    }
}
