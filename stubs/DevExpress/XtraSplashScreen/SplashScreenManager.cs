// Stand-in for the UI library's splash and wait forms: shown on the UI thread as borderless top-most forms, centred on their parent.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public class SplashFormBase : XtraForm
    {
        public SplashFormBase() { FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; TopMost = true; }
        /// <summary>A command sent from the application to the shown form.</summary>
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>The start-up splash form.</summary>
    public class SplashScreen : SplashFormBase { }

    /// <summary>
    /// Forms are shown on the calling UI thread here and only repaint when messages are pumped. The
    /// library runs splash and wait forms on their own thread.
    /// </summary>
    public class SplashScreenManager : Component
    {
        static Form splash;
        readonly Form parent;
        readonly Type waitFormType;
        Form waitForm;
        public SplashScreenManager() { }
        /// <summary>
        /// The fade flags are ignored in this stub, and forms appear and close at once, where the
        /// library fades them in and out.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut) { parent = parentForm; this.waitFormType = waitFormType; }
        /// <summary>
        /// ClosingDelay is only stored in this stub, and CloseForm and CloseWaitForm close at once
        /// without waiting for it.
        /// </summary>
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible => waitForm != null && waitForm.Visible;
        public static SplashScreenManager Default { get; private set; }
        public static void RegisterUserSkins(Assembly assembly) => Skins.SkinManager.Default.RegisterAssembly(assembly);

        static void ShowCentered(Form f, Form over)
        {
            var area = over != null && over.Visible ? over.Bounds : Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.X + (area.Width - f.Width) / 2, area.Y + (area.Height - f.Height) / 2);
            if (over != null && over.Visible) f.Show(over); else f.Show();
            f.Refresh();
            Application.DoEvents();
        }

        /// <summary>Shows a splash form of the given type until CloseForm.</summary>
        public static void ShowForm(Type splashFormType, bool useFadeIn, bool useFadeOut) => ShowForm(null, splashFormType, useFadeIn, useFadeOut);
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            CloseForm(false);
            splash = (Form)Activator.CreateInstance(splashFormType);
            ShowCentered(splash, parentForm);
        }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (splash == null) { if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form is not shown"); return; }
            splash.Close(); splash.Dispose(); splash = null;
        }
        public static void CloseForm() => CloseForm(true);

        /// <summary>Shows the manager's wait form over its parent.</summary>
        public void ShowWaitForm()
        {
            if (waitForm != null) return;
            Default = this;
            waitForm = (Form)Activator.CreateInstance(waitFormType ?? typeof(DefaultWaitForm));
            ShowCentered(waitForm, parent);
        }
        public void CloseWaitForm()
        {
            if (waitForm == null) return;
            waitForm.Close(); waitForm.Dispose(); waitForm = null;
            if (Default == this) Default = null;
        }
        public void SetWaitFormDescription(string description) { (waitForm as WaitForm)?.SetDescription(description); waitForm?.Refresh(); }
        protected override void Dispose(bool disposing) { if (disposing) CloseWaitForm(); base.Dispose(disposing); }
    }

    /// <summary>A wait form with a progress panel, used when no type is given.</summary>
    class DefaultWaitForm : WaitForm
    {
        readonly ProgressPanel panel = new ProgressPanel { Dock = DockStyle.Fill };
        public DefaultWaitForm() { ClientSize = new Size(246, 66); Controls.Add(panel); }
        public override void SetCaption(string caption) => panel.Caption = caption;
        public override void SetDescription(string description) => panel.Description = description;
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A form shown while the application is busy; SetCaption/SetDescription set its texts.</summary>
    public class WaitForm : DevExpress.XtraSplashScreen.SplashFormBase
    {
        public WaitForm() { ClientSize = new Size(246, 73); Padding = new Padding(1); }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1); }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }

    public enum WaitingAnimatorType { Default, Bar, Line, Ring }

    /// <summary>A running indicator with a caption and a description.</summary>
    public class ProgressPanel : Control
    {
        readonly Timer timer = new Timer { Interval = 80 };
        int step;
        string caption = "Please Wait", description = "Loading ...";
        public ProgressPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) => { step++; Invalidate(); };
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Size = new Size(246, 66);
        }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceCaption { get; } = new DevExpress.Utils.AppearanceObject();
        public string Caption { get => caption; set { caption = value; Invalidate(); } }
        public string Description { get => description; set { description = value; Invalidate(); } }
        public bool ShowCaption { get; set; } = true;
        /// <summary>
        /// Only stored in this stub. The indicator is always painted as a turning arc, and the bar
        /// thickness and AppearanceCaption do not change how it looks.
        /// </summary>
        public int BarAnimationElementThickness { get; set; } = 5;
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); timer.Enabled = Visible; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); timer.Enabled = Visible; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int d = Math.Max(8, Math.Min(Height - 4, 32));
            var ring = new Rectangle(4, (Height - d) / 2, d, d);
            using (var p = new Pen(SystemColors.Highlight, Math.Max(2, d / 8)))
                g.DrawArc(p, ring, step * 30 % 360, 270);
            var text = new Rectangle(ring.Right + 8, 0, Width - ring.Right - 10, Height);
            string s = (ShowCaption ? caption + "\n" : "") + description;
            TextRenderer.DrawText(g, s, Font, text, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }
}
