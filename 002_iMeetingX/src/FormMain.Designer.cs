using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

namespace iMeetingX
{
    public partial class FormMain : RibbonForm
    {
        private void cbEntriesAppearanceShowDescription_CheckedChanged(object sender, EventArgs e) {
            //--- Description
            if (this.CurrentProject == null) return;
            if (!(this.CurrentView is iMeetingX.Gui.UCPerform)) return;
            iMeetingX.Gui.UCPerform ucPerform = (iMeetingX.Gui.UCPerform)this.CurrentView;

            bool checkedDescription = (sender as CheckEdit).Checked;
            if (checkedDescription == ucPerform.EntriesShowDescription) return;

            ucPerform.EntriesShowDescription = checkedDescription;
            if (checkedDescription) {
                edtEntriesAppearanceMaxLinesDescription.EditValue = ucPerform.EntriesMaxDescriptionLines;
                edtEntriesAppearanceMaxLinesDescription.Enabled = true;
            } else {
                edtEntriesAppearanceMaxLinesDescription.EditValue = null;
                edtEntriesAppearanceMaxLinesDescription.Enabled = false;
            }
        }

        private void cbEntriesAppearanceShowMeetings_CheckedChanged(object sender, EventArgs e) {
            //--- Meetings
            if (this.CurrentProject == null) return;
            if (!(this.CurrentView is iMeetingX.Gui.UCPerform)) return;
            iMeetingX.Gui.UCPerform ucPerform = (iMeetingX.Gui.UCPerform)this.CurrentView;

            bool checkedMeetings = (sender as CheckEdit).Checked;
            if (checkedMeetings == ucPerform.EntriesShowMeetings) return;

            ucPerform.EntriesShowMeetings = checkedMeetings;
            if (checkedMeetings) {
                edtEntriesAppearanceMaxLinesMeeting.EditValue = ucPerform.EntriesMaxMeetings;
                edtEntriesAppearanceMaxLinesMeeting.Enabled = true;
            } else {
                edtEntriesAppearanceMaxLinesMeeting.EditValue = null;
                edtEntriesAppearanceMaxLinesMeeting.Enabled = false;
            }
        }

        private void edtEntriesAppearanceMaxLinesDescription_EditValueChanged(object sender, EventArgs e) {
            if (this.CurrentProject == null) return;
            if (!(this.CurrentView is iMeetingX.Gui.UCPerform)) return;
            if (edtEntriesAppearanceMaxLinesDescription.EditValue == null) return;
            iMeetingX.Gui.UCPerform ucPerform = (iMeetingX.Gui.UCPerform)this.CurrentView;
            int v = edtEntriesAppearanceMaxLinesDescription.EditValue != null ? Convert.ToInt32(edtEntriesAppearanceMaxLinesDescription.EditValue) : 99;
            if (v == ucPerform.EntriesMaxDescriptionLines) return;
            ucPerform.EntriesMaxDescriptionLines = v;
        }

        private void edtEntriesAppearanceMaxLinesMeeting_EditValueChanged(object sender, EventArgs e) {
            if (this.CurrentProject == null) return;
            if (!(this.CurrentView is iMeetingX.Gui.UCPerform)) return;
            if (edtEntriesAppearanceMaxLinesMeeting.EditValue == null) return;
            iMeetingX.Gui.UCPerform ucPerform = (iMeetingX.Gui.UCPerform)this.CurrentView;
            int v = edtEntriesAppearanceMaxLinesMeeting.EditValue != null ? Convert.ToInt32(edtEntriesAppearanceMaxLinesMeeting.EditValue) : 99;
            if (v == ucPerform.EntriesMaxMeetings) return;
            ucPerform.EntriesMaxMeetings = v;
        }

        private void textEdit_Properties_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e) {
            Utils.LocalizeDevExpressEditMenu(e.Menu);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
