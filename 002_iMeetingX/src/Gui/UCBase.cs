/*
 * Base user control for the program's screens, holding the current project and the main form plus
 * a set of overridable hooks. Assigning Project calls UpdateData, so a subclass refreshes its
 * contents by overriding that method. ValidateCommands sets the enabled state of the cut, copy and
 * paste bar items from the focused control. Cut, Copy and Paste act only on a plain TextBox. Most
 * other hooks are empty, so a screen overrides only the ones it needs.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using iMeetingX.DataModel;
using iMeetingX.Gui.Views;

namespace iMeetingX.Gui {
    public class UCBase : UserControl {
        /// <summary>
        /// Assigned through Project, whose setter also runs UpdateData.
        /// </summary>
        protected IMProject _project;
        protected FormMain _mainForm;

        private System.ComponentModel.IContainer components;

        public UCBase() {
            _project = null;
            _mainForm = null;

            InitializeComponent();
        }

        public virtual IMProject Project {
            get { return _project; }
            // UpdateData runs on every assignment, even when the same project or null is assigned
            // again.
            set { _project = value; UpdateData(); }
        }

        public FormMain MainForm {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        /// <summary>
        /// The base always reports false and ignores assignments. Screens that have this area
        /// override both accessors.
        /// </summary>
        public virtual bool NavigationAreaVisible {
            get { return false; }
            set { }
        }

        public virtual bool LibraryAreaVisible {
            get { return false; }
            set { }
        }

        public virtual void EndEditing() {
            DevExpress.XtraEditors.BaseEdit edit;
            System.Windows.Forms.Control c = this.ActiveControl;

            // The focused control is often the inner box of a DevExpress editor. Validating that
            // parent commits the pending edit before focus moves to this control.
            if (c != null && c.Parent != null && c.Parent is DevExpress.XtraEditors.BaseEdit) {
                edit = (DevExpress.XtraEditors.BaseEdit)c.Parent;
                edit.DoValidate();
            }
            this.Focus();
        }

        /// <summary>
        /// These hooks do nothing in the base, so callers can invoke them on any screen without
        /// checking its type.
        /// </summary>
        public virtual void UpdateData() { }

        public virtual void UpdateDisplayConfig() { }

        public virtual void WillShow(FormMain sender) { }

        public virtual void DidShow(FormMain sender) { }

        public virtual void WillHide(FormMain sender) { }

        public virtual void DidHide(FormMain sender) { }

        public virtual void GetPrintData(UCPrint printView) { }

        public virtual void DidPrint(UCPrint printView, IMMeeting meeting) { }

        public virtual void ProcessDocumentSend(UCPrint printView, IMMeeting meeting, List<string> recipients) { }

        public virtual bool ProcessEscape() { return false; }

        public virtual void ValidateCommands(DevExpress.XtraBars.BarManager barManager) {

            Control c = this.ActiveControl;

            // With no active control, all three items keep their previous state.
            if (c != null) {
                if (c is TextBox) {
                    // Cut and copy need a non-empty selection. For example, a caret with
                    // SelectionLength 0 disables both.
                    barManager.Items["bbiCut"].Enabled = ((TextBox)c).SelectionLength > 0;
                    barManager.Items["bbiCopy"].Enabled = ((TextBox)c).SelectionLength > 0;

                    // Any exception, including one thrown while reading the clipboard, leaves
                    // paste disabled instead of reaching the caller.
                    try {
                        System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
                        barManager.Items["bbiPaste"].Enabled = data.GetDataPresent(System.Windows.Forms.DataFormats.Text);
                    } catch {
                        barManager.Items["bbiPaste"].Enabled = false;
                    }
                } else {
                    // Any other focused control, such as a grid, disables all three items. A
                    // subclass must override to support them.
                    barManager.Items["bbiCut"].Enabled = false;
                    barManager.Items["bbiCopy"].Enabled = false;
                    barManager.Items["bbiPaste"].Enabled = false;
                }
            }
        }

        public virtual void Cut() {
            Control c = this.ActiveControl;

            // When the focused control is not a TextBox, the call does nothing.
            if (c != null && c is TextBox) {
                ((TextBox)c).Cut();
            }
        }

        public virtual void Copy() {
            Control c = this.ActiveControl;

            if (c != null && c is TextBox) {
                ((TextBox)c).Copy();
            }
        }

        public virtual void Paste() {
            Control c = this.ActiveControl;

            if (c != null && c is TextBox) {
                ((TextBox)c).Paste();
            }
        }

        public virtual void Delete() {
            Control c = this.ActiveControl;

            if (c != null) {
            }
        }

        public virtual void AddItem(object tag) {
        }

        public virtual void ViewItemCheckedChanged(BarCheckItem item) {
        }

        public virtual void PerformFind() {
        }

        public virtual void PerformCommand(object tag) {

        }

        public virtual void initAttachmentBeakPanel(IMAttachmentItem item) {
        }


        /// <summary>
        /// Components are released only on explicit disposal. The project and main form references
        /// are cleared on both paths, so this control no longer keeps them reachable.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            _project = null;
            _mainForm = null;

            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // UCBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCBase";
            this.Size = new System.Drawing.Size(876, 498);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
