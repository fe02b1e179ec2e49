/*
 * Shows a start-up splash: a blue panel with a large title, a localized start-up message and info
 * line, and a thin marquee bar. The constructor replaces the designer texts, and the first Shown
 * event fades the title in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace iMeetingX {
    public class SplashScreen1 : SplashScreen {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.Utils.Animation.TransitionManager transitionManager1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;

        public SplashScreen1()  {
            InitializeComponent();
            // Runs after InitializeComponent, so these texts replace the designer defaults.
            labelControl2.Text = Utils.LocalizedString("Starting", Utils.ITStandardStringTable);
            labelControl1.Text = Utils.LocalizedString("InfoText", "IMAboutPanelStrings");
        }

        public override void ProcessCommand(Enum cmd, object arg) {
            base.ProcessCommand(cmd, arg);
        }

        /// <summary>
        /// The title starts in the panel's own blue, so it is invisible. StartTransition captures
        /// it, the colour change makes it visible, and EndTransition animates between the two, with
        /// finally ending the transition even if the change throws.
        /// </summary>
        private void SplashScreen1_Shown(object sender, EventArgs e) {
            transitionManager1.StartTransition(labelControl3);
            try {
                labelControl3.ForeColor = Color.WhiteSmoke;
            }
            finally {
                transitionManager1.EndTransition();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.Animation.Transition transition1 = new DevExpress.Utils.Animation.Transition();
            DevExpress.Utils.Animation.PushFadeTransition pushFadeTransition1 = new DevExpress.Utils.Animation.PushFadeTransition();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.transitionManager1 = new DevExpress.Utils.Animation.TransitionManager(this.components);
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.FontSizeDelta = 25;
            this.labelControl3.Appearance.ForeColor = Color.FromArgb(42, 87, 154);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new Point(115, 76);
            this.labelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(200, 60);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "iMeetingX";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = Color.White;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new Point(32, 204);
            this.labelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(274, 13);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Copyright © 2017 Northwind Studio";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = Color.White;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new Point(32, 185);
            this.labelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(50, 13);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "Starting...";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.FromArgb(42, 87, 154);
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.marqueeProgressBarControl1);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(432, 229);
            this.panelControl1.TabIndex = 8;
            // 
            // transitionManager1
            // 
            this.transitionManager1.ShowWaitingIndicator = false;
            transition1.BarWaitingIndicatorProperties.Caption = "";
            transition1.BarWaitingIndicatorProperties.Description = "";
            transition1.Control = this.labelControl3;
            transition1.EasingMode = DevExpress.Data.Utils.EasingMode.EaseInOut;
            transition1.LineWaitingIndicatorProperties.AnimationElementCount = 5;
            transition1.LineWaitingIndicatorProperties.Caption = "";
            transition1.LineWaitingIndicatorProperties.Description = "";
            transition1.RingWaitingIndicatorProperties.AnimationElementCount = 5;
            transition1.RingWaitingIndicatorProperties.Caption = "";
            transition1.RingWaitingIndicatorProperties.Description = "";
            transition1.ShowWaitingIndicator = DevExpress.Utils.DefaultBoolean.False;
            pushFadeTransition1.Parameters.Background = Color.FromArgb(42, 87, 154);
            transition1.TransitionType = pushFadeTransition1;
            transition1.WaitingIndicatorProperties.Caption = "";
            transition1.WaitingIndicatorProperties.Description = "";
            this.transitionManager1.Transitions.Add(transition1);
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.marqueeProgressBarControl1.Location = new Point(34, 142);
            this.marqueeProgressBarControl1.Margin = new Padding(0);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.AllowFocused = false;
            this.marqueeProgressBarControl1.Properties.Appearance.BackColor = Color.FromArgb(42, 87, 154);
            this.marqueeProgressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.marqueeProgressBarControl1.Properties.EndColor = Color.WhiteSmoke;
            this.marqueeProgressBarControl1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.marqueeProgressBarControl1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.marqueeProgressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.marqueeProgressBarControl1.Properties.StartColor = Color.WhiteSmoke;
            this.marqueeProgressBarControl1.Size = new Size(357, 2);
            this.marqueeProgressBarControl1.TabIndex = 10;
            // 
            // SplashScreen1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(432, 229);
            this.Controls.Add(this.panelControl1);
            this.DoubleBuffered = true;
            this.ForeColor = SystemColors.ControlLightLight;
            this.Name = "SplashScreen1";
            this.Text = "Form1";
            this.Shown += new EventHandler(this.SplashScreen1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
