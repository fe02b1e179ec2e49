// Stand-in for the UI library's flyout panel, transitions, wait dialog and image helpers.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates the library's flyout, wait dialog, transitions and file image helpers with plain
    /// Windows Forms. On ShowBeakForm, FlyoutPanel lifts itself out of its parent into a borderless
    /// owned form, and on HideBeakForm it goes back to the same parent and place. TransitionManager
    /// only suspends a control's layout between StartTransition and EndTransition.
    /// </summary>
    public class FlyoutPanelBeakOptions { public bool CloseOnOuterClick { get; set; } = true; public Locations BeakLocation { get; set; } }

    /// <summary>A panel shown, by ShowBeakForm, in a borderless window below its OwnerControl; HideBeakForm puts it back.</summary>
    public class FlyoutPanel : Panel, ISupportInitialize
    {
        Form beak; Control home; Point homeLocation;
        public FlyoutPanel() { Visible = false; }
        public Control OwnerControl { get; set; }
        public FlyoutPanelBeakOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakOptions();
        public int TaskIndex { get; set; }
        public bool IsPopupOpen => beak != null;
        public void ShowBeakForm() => ShowBeakForm(OwnerControl != null ? OwnerControl.PointToScreen(new Point(0, OwnerControl.Height)) : Parent?.PointToScreen(Location) ?? Point.Empty);
        public void ShowBeakForm(Point screenLocation)
        {
            if (beak != null) return;
            home = Parent; homeLocation = Location;
            var owner = (OwnerControl ?? home)?.FindForm();
            // The popup draws no beak, and BeakLocation is never read, unlike the library, which
            // draws a beak pointing toward the owner.
            beak = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Padding = new Padding(1), BackColor = SystemColors.ControlDark };
            if (AutoSize) Size = GetPreferredSize(Size.Empty);
            beak.ClientSize = new Size(Width + 2, Height + 2);
            Location = new Point(1, 1);
            beak.Controls.Add(this);
            Visible = true;
            beak.Location = screenLocation;
            beak.Deactivate += (s, e) => { if (OptionsBeakPanel.CloseOnOuterClick) BeginInvoke((Action)HideBeakForm); };
            beak.Show(owner);
        }
        public void HideBeakForm() => HideBeakForm(false);
        public void HideBeakForm(bool immediate)
        {
            if (beak == null) return;
            var f = beak; beak = null;
            Visible = false;
            f.Controls.Remove(this);
            if (home != null) { home.Controls.Add(this); Location = homeLocation; }
            f.Close(); f.Dispose();
        }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>The size its contents ask for; Mono's layout leaves docked contents out of a panel's preferred size.</summary>
        public override Size GetPreferredSize(Size proposedSize) => Needed(base.GetPreferredSize(proposedSize), this);
        static Size Needed(Size size, Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                Size needed = Needed(c.GetPreferredSize(Size.Empty), c);
                Point at = c.Dock == DockStyle.None ? c.Location : Point.Empty;
                size = new Size(Math.Max(size.Width, at.X + needed.Width), Math.Max(size.Height, at.Y + needed.Height));
            }
            return size;
        }
    }

    /// <summary>The content panel of a FlyoutPanel.</summary>
    public class FlyoutPanelControl : DevExpress.XtraEditors.PanelControl
    {
        public FlyoutPanel FlyoutPanel { get; set; }
    }

    /// <summary>A small form telling the user to wait; Caption is its title line, Text its message.</summary>
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        string caption = "";
        public WaitDialogForm() : this("Loading Data. Please Wait.") { }
        public WaitDialogForm(string caption) : this(caption, "") { }
        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; StartPosition = FormStartPosition.CenterScreen; TopMost = true;
            ClientSize = new Size(260, 60); Controls.Add(label);
            Caption = caption; Text = title;
            Show(); Refresh();
        }
        public string Caption { get => caption; set { caption = value ?? ""; label.Text = caption; Refresh(); } }
        public void SetCaption(string newCaption) => Caption = newCaption;
    }
}

namespace DevExpress.Utils.Animation
{
    public class WaitingIndicatorProperties
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public int AnimationElementCount { get; set; }
    }
    public class PushFadeParameters { public Color Background { get; set; } }
    public abstract class BaseTransition { }
    public class PushFadeTransition : BaseTransition { public PushFadeParameters Parameters { get; } = new PushFadeParameters(); }
    public class FadeTransition : BaseTransition { }

    /// <summary>An animated change of a control (the change shows at once here).</summary>
    public class Transition
    {
        public Control Control { get; set; }
        public BaseTransition TransitionType { get; set; }
        public EasingMode EasingMode { get; set; }
        public DefaultBoolean ShowWaitingIndicator { get; set; }
        public WaitingIndicatorProperties WaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
        public WaitingIndicatorProperties BarWaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
        public WaitingIndicatorProperties LineWaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
        public WaitingIndicatorProperties RingWaitingIndicatorProperties { get; } = new WaitingIndicatorProperties();
    }

    public class TransitionManager : Component
    {
        Control current;
        public TransitionManager() { }
        public TransitionManager(IContainer container) : this() { container?.Add(this); }
        public Collection<Transition> Transitions { get; } = new Collection<Transition>();
        public bool ShowWaitingIndicator { get; set; }
        public void StartTransition(Control control) { current = control; control?.SuspendLayout(); }
        public void EndTransition() { var c = current; current = null; if (c != null) { c.ResumeLayout(); c.Invalidate(); } }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Scales an image to the display size (kept as it is here).</summary>
    public class ImageTransformer : IDisposable
    {
        public Image Image { get; private set; }
        public void TransformToDisplaySize(Image image, AppearanceObject appearance) { Image = image == null ? null : new Bitmap(image); }
        public void Dispose() { }
    }
}

namespace DevExpress.XtraEditors.FileManager
{
    /// <summary>A file and its document image (the system's icon for it where it has one).</summary>
    public class BaseFile : IDisposable
    {
        public BaseFile(string path) { Path = path; }
        public string Path { get; }
        public string Name => System.IO.Path.GetFileName(Path);
        public Image DocumentImage
        {
            get
            {
                try { using (var icon = Icon.ExtractAssociatedIcon(Path)) return icon?.ToBitmap(); }
                catch (Exception) { return SystemIcons.Application.ToBitmap(); }
            }
        }
        public void Dispose() { }
    }
}
