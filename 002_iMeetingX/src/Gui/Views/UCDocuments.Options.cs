/*
 * Handles the print-options side of the documents view. Check boxes and a combo box write single
 * settings of `_currentPrintInfo` through its project, so that each change becomes a named undo
 * step. Ribbon buttons step through the preview pages of `_currentReport` and switch the zoom mode
 * of `printControl1`. A settings popup copies the current settings onto the other two report
 * types, saves or loads them as XML, copies or pastes them through the clipboard, or resets them.
 * Every settings change goes through the project first and sets the undo action name afterwards;
 * load, paste and reset then call `updatePageSettings` to refresh the page setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

using iMeetingX.Reports;
using iMeetingX.Gui.Helpers;
using iMeetingX.DataModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using System.Xml;
using DevExpress.XtraReports;

namespace iMeetingX.Gui.Views
{
    public partial class UCDocuments : RibbonApplicationUserControl
    {
        #region events

        /// <summary>
        /// Each option handler follows the same pattern. It returns at once while `_initialization`
        /// is set, so filling the controls from a print info records nothing. It also returns when
        /// no print info is selected. The property is only written when the value actually differs,
        /// so re-setting the same state adds no undo entry. The change is made through the project
        /// rather than by setting the property directly, and only afterwards is the undo action
        /// given its localized name.
        /// </summary>
        private void cbShowAgendaResponsible_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_initialization)
            {
                return;
            }
            if (_currentPrintInfo == null)
            {
                return;
            }
            // The sender is the check box that changed, so its `Checked` state is the new setting.
            bool value = (sender as CheckEdit).Checked;
            if (_currentPrintInfo.DrawsAgendaResponsible != value)
            {
                // The property is passed by name as a string, so this text must stay identical to
                // the `IMPrintInfo` property name compared just above.
                _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "DrawsAgendaResponsible", value);
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsAgendaResponsible", LOCALE_FILE));
            }
        }

        private void cbShowAgendaTimes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_initialization)
            {
                return;
            }
            if (_currentPrintInfo == null)
            {
                return;
            }
            bool value = (sender as CheckEdit).Checked;
            if (_currentPrintInfo.DrawsAgendaAppointments != value)
            {
                _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "DrawsAgendaAppointments", value);
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsAgendaAppontments", LOCALE_FILE));
            }
        }

        private void cbShowAttachments_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_initialization)
            {
                return;
            }
            if (_currentPrintInfo == null)
            {
                return;
            }
            bool value = (sender as CheckEdit).Checked;
            if (_currentPrintInfo.DrawsAttachments != value)
            {
                _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "DrawsAttachments", value);
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsAttachments", LOCALE_FILE));
            }

        }

        private void cbShowAttachmentIds_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_initialization)
            {
                return;
            }
            if (_currentPrintInfo == null)
            {
                return;
            }
            bool value = (sender as CheckEdit).Checked;
            if (_currentPrintInfo.DrawsAttachmentsIds != value)
            {
                _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "DrawsAttachmentsIds", value);
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsAttachmentsIds", LOCALE_FILE));
            }
        }

        private void cbShowEntries_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_initialization)
            {
                return;
            }
            if (_currentPrintInfo == null)
            {
                return;
            }
            bool value = (sender as CheckEdit).Checked;
            if (_currentPrintInfo.DrawsEntries != value)
            {
                _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "DrawsEntries", value);
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsEntries", LOCALE_FILE));
            }
        }

        private void cbShowEntriesIds_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_initialization)
            {
                return;
            }
            if (_currentPrintInfo == null)
            {
                return;
            }
            bool value = (sender as CheckEdit).Checked;
            if (_currentPrintInfo.DrawsEntriesIds != value)
            {
                _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "DrawsEntriesIds", value);
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsEntriesIds", LOCALE_FILE));
            }
        }

        private void cbxEntryGroupingMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_initialization)
            {
                return;
            }
            if (_currentPrintInfo == null)
            {
                return;
            }
            // The selected index is cast straight to the enum. The item order in the combo box
            // must therefore match the numeric values of `IMEntriesGroupingMode`: index 0 becomes
            // the member with value 0, index 1 the member with value 1, and so on.
            IMEntriesGroupingMode value = (IMEntriesGroupingMode)((sender as ComboBoxEdit).SelectedIndex);
            if (_currentPrintInfo.EntriesGroupingMode != value)
            {
                _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "EntriesGroupingMode", value);
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoEntriesGroupingMode", LOCALE_FILE));
            }
        }

        /// <summary>
        /// Moves back one page unless the first page is shown, then recomputes both buttons from
        /// the new index. Example with 3 pages: index 1 becomes 0, so Next is enabled (0 + 1 &lt;
        /// 3) and Prior is disabled (0 is not &gt; 0).
        /// </summary>
        private void bbiPriorPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (printControl1.SelectedPageIndex > 0)
            {
                printControl1.SelectedPageIndex--;
            }
            bbiNextPage.Enabled = ((printControl1.SelectedPageIndex + 1) < _currentReport.Pages.Count);
            bbiPriorPage.Enabled = (printControl1.SelectedPageIndex > 0);
        }

        /// <summary>
        /// Moves forward unless the last page is shown. Example with 3 pages: index 1 becomes 2, so
        /// Next is disabled (2 + 1 &lt; 3 is false) and Prior stays enabled.
        /// </summary>
        private void bbiNextPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (printControl1.SelectedPageIndex < (_currentReport.Pages.Count - 1))
            {
                printControl1.SelectedPageIndex++;
            }
            bbiNextPage.Enabled = (printControl1.SelectedPageIndex + 1) < _currentReport.Pages.Count;
            bbiPriorPage.Enabled = (printControl1.SelectedPageIndex > 0);
        }

        /// <summary>
        /// The edit box shows 1-based page numbers while `SelectedPageIndex` is 0-based, hence the
        /// decrement. A value outside the range beeps and puts the shown number back to the current
        /// page. Example with 3 pages while on index 0: typing 5 gives page 4, which is not &lt; 3,
        /// so the box returns to 1. An empty value converts to 0, becomes -1 and is rejected the
        /// same way.
        /// </summary>
        private void bbiCurrentPage_EditValueChanged(object sender, System.EventArgs e)
        {
            int page = Convert.ToInt32(bbiCurrentPage.EditValue);
            page--;
            if ((page >= 0) && (page < _currentReport.Pages.Count))
            {
                printControl1.SelectedPageIndex = page;
            }
            else
            {
                SystemSounds.Beep.Play();
                bbiCurrentPage.EditValue = printControl1.SelectedPageIndex + 1;
            }
        }

        /// <summary>
        /// While the split button is down, it reapplies the mode remembered in its `Tag`: "Width"
        /// fits the page width, and any other tag shows one whole page (1 by 1). When it is
        /// released, the preview returns to the columns view.
        /// </summary>
        private void bbiZoomToPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bbiZoom.Down)
            {
                if ((string)bbiZoom.Tag == "Width")
                {
                    printControl1.SetPageView(PageViewModes.PageWidth);
                }
                else
                {
                    printControl1.SetPageView(1, 1);
                }
            }
            else
            {
                printControl1.SetPageView(PageViewModes.Columns);
            }

        }

        /// <summary>
        /// Copies this item's image and `Tag` onto the split button so that later clicks on the
        /// button repeat the page-width choice. It also unchecks the whole-page item so only one
        /// mode appears selected.
        /// </summary>
        private void bbiZoomToPageWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bbiZoom.ImageOptions.Image = bbiZoomToPageWidth.ImageOptions.Image;
            bbiZoom.Tag = bbiZoomToPageWidth.Tag;
            bbiZoom.Down = true;
            bbiZoomToWholePage.Checked = false;
            printControl1.SetPageView(PageViewModes.PageWidth);

        }

        /// <summary>
        /// Mirrors the page-width handler for the whole-page mode, whose 1 by 1 view is the same
        /// one the split button applies for any non-"Width" tag.
        /// </summary>
        private void bbiZoomToWholePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bbiZoom.ImageOptions.Image = bbiZoomToWholePage.ImageOptions.Image;
            bbiZoom.Tag = bbiZoomToWholePage.Tag;
            bbiZoom.Down = true;
            bbiZoomToPageWidth.Checked = false;
            printControl1.SetPageView(1, 1);
        }

        /// <summary>
        /// Undo works on the main form's current project and only runs when its undo manager
        /// reports something to undo.
        /// </summary>
        private void bbiUndo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MainForm.CurrentProject.UndoManager.CanUndo)
            {
                MainForm.CurrentProject.UndoManager.Undo();
            }
        }

        /// <summary>
        /// `PostEditor` commits the value being typed in the active bar edit item right away. This
        /// updates the item's `EditValue` as the spin value changes instead of waiting for the
        /// editor to lose focus.
        /// </summary>
        private void repositoryItemSpinEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            barManager1.ActiveEditItemLink.PostEditor();
        }


        #endregion

        #region settings tool strip

        /// <summary>
        /// The two "other document" captions are set to the two report types that differ from the
        /// current one, in the same order the Document1 and Document2 handlers use. Example: for
        /// the invitation, item 1 reads Meeting Minutes and item 2 reads Meeting Entries. For any
        /// other report name the captions keep their previous text. Paste is offered only when the
        /// clipboard holds data in the print-info format.
        /// </summary>
        private void pmSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            IMProject project = MainForm.CurrentProject;
            if (_currentPrintInfo.ReportName == "IMReportInvitation")
            {
                bbiSettingsDocument1.Caption = Utils.LocalizedString("DocumentTitleMeetingMinutes", Utils.ITStandardStringTable);
                bbiSettingsDocument2.Caption = Utils.LocalizedString("DocumentTitleMeetingEntries", Utils.ITStandardStringTable);
            }
            else if (_currentPrintInfo.ReportName == "IMReportMeetingMinutes")
            {
                bbiSettingsDocument1.Caption = Utils.LocalizedString("DocumentTitleInvitation", Utils.ITStandardStringTable);
                bbiSettingsDocument2.Caption = Utils.LocalizedString("DocumentTitleMeetingEntries", Utils.ITStandardStringTable);
            }
            else if (_currentPrintInfo.ReportName == "IMReportMeetingEntries")
            {
                bbiSettingsDocument1.Caption = Utils.LocalizedString("DocumentTitleInvitation", Utils.ITStandardStringTable);
                bbiSettingsDocument2.Caption = Utils.LocalizedString("DocumentTitleMeetingMinutes", Utils.ITStandardStringTable);
            }
            bbiSettingsPaste.Enabled = Clipboard.ContainsData(IMPrintInfo.IMPRINTINFO_CP_DATA);
        }

        /// <summary>
        /// The other report's print info is passed first and the current one second. That is the
        /// same order the file-load handler uses to load a file's settings into the current print
        /// info, so here the current settings are copied onto the other document. The load runs
        /// inside an undo group closed in `finally`, so the group is ended even if loading throws.
        /// The name is set after the group closes so the change undoes as one named step.
        /// </summary>
        private void bbiSettingsDocument1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IMProject project = MainForm.CurrentProject;
            project.UndoManager.BeginUndoGrouping();
            try
            {
                if (_currentPrintInfo.ReportName == "IMReportInvitation")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingMinutes"), _currentPrintInfo);
                }
                else if (_currentPrintInfo.ReportName == "IMReportMeetingMinutes")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportInvitation"), _currentPrintInfo);
                }
                else if (_currentPrintInfo.ReportName == "IMReportMeetingEntries")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportInvitation"), _currentPrintInfo);
                }
            }
            finally
            {
                project.UndoManager.EndUndoGrouping();
                project.UndoManager.SetActionName(Utils.LocalizedString("UndoPrintInfoChange", "IMMeetingDocsStrings"));
            }
        }

        /// <summary>
        /// Same as the Document1 handler, but targets the report shown as the second caption.
        /// Example: for the minutes report the current settings go to Meeting Entries.
        /// </summary>
        private void bbiSettingsDocument2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IMProject project = MainForm.CurrentProject;
            project.UndoManager.BeginUndoGrouping();
            try
            {
                if (_currentPrintInfo.ReportName == "IMReportInvitation")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingEntries"), _currentPrintInfo);
                }
                else if (_currentPrintInfo.ReportName == "IMReportMeetingMinutes")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingEntries"), _currentPrintInfo);
                }
                else if (_currentPrintInfo.ReportName == "IMReportMeetingEntries")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingMinutes"), _currentPrintInfo);
                }
            }
            finally
            {
                project.UndoManager.EndUndoGrouping();
                project.UndoManager.SetActionName(Utils.LocalizedString("UndoPrintInfoChange", "IMMeetingDocsStrings"));
            }
        }

        /// <summary>
        /// Copies the current settings onto both other report types. Both loads sit in one undo
        /// group, so a single undo reverts both documents together.
        /// </summary>
        private void bbiSettingsDocumentsAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IMProject project = MainForm.CurrentProject;
            project.UndoManager.BeginUndoGrouping();
            try
            {
                if (_currentPrintInfo.ReportName == "IMReportInvitation")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingMinutes"), _currentPrintInfo);
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingEntries"), _currentPrintInfo);
                }
                else if (_currentPrintInfo.ReportName == "IMReportMeetingMinutes")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportInvitation"), _currentPrintInfo);
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingEntries"), _currentPrintInfo);
                }
                else if (_currentPrintInfo.ReportName == "IMReportMeetingEntries")
                {
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportInvitation"), _currentPrintInfo);
                    project.LoadPrintInfoValues(project.PrintInfoForReport("IMReportMeetingMinutes"), _currentPrintInfo);
                }
            }
            finally
            {
                project.UndoManager.EndUndoGrouping();
                project.UndoManager.SetActionName(Utils.LocalizedString("UndoPrintInfoChange", "IMMeetingDocsStrings"));
            }
        }

        /// <summary>
        /// The filter pairs a localized description with "*.xml", and the file name is cleared so
        /// the dialog does not suggest the previous one. Cancelling writes nothing.
        /// </summary>
        private void bbiSettingsSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {  MainForm.saveFileDialog1.Filter = Utils.LocalizedString("IMPrintSettings", "InfoPlist") + "|*.xml";
           MainForm.saveFileDialog1.DefaultExt = ".xml";
           MainForm.saveFileDialog1.FileName = "";


            // The dialog is owned by the form hosting this view. When the view is not placed on a
            // form, the main form is used instead.
            Form dlgParent = this.lblViewTitle.FindForm();
            if (dlgParent == null)
            {
                dlgParent = MainForm;
            }
            // The centering service lives only for the `using` block, so it is disposed as soon as
            // the dialog closes.
            using (new DialogCenteringService(dlgParent))
            {
                if (MainForm.saveFileDialog1.ShowDialog(dlgParent) == DialogResult.OK)
                {
                    _currentPrintInfo.SaveToFile(MainForm.saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Loads settings from an XML file the user picks. Malformed XML shows the parser message
        /// and leaves the current settings untouched.
        /// </summary>
        private void bbiSettingsLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainForm.openFileDialog1.DefaultExt = ".xml";
            MainForm.openFileDialog1.Filter = Utils.LocalizedString("IMPrintSettings", "InfoPlist") + "|*.xml";
            MainForm.openFileDialog1.Multiselect = false;
            MainForm.openFileDialog1.FileName = null;

            Form dlgParent = this.lblViewTitle.FindForm();
            if (dlgParent == null)
            {
                dlgParent = MainForm;
            }
            using (new DialogCenteringService(dlgParent))
            {
                if (MainForm.openFileDialog1.ShowDialog(dlgParent) == DialogResult.OK)
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external resources such as DTDs or entities referenced by
                    // the file are not fetched while loading.
                    doc.XmlResolver = null;
                    try
                    {
                        doc.Load(MainForm.openFileDialog1.FileName);
                    }
                    catch (XmlException ex)
                    {
                        XtraMessageBox.Show(dlgParent, ex.Message);
                        return;
                    }
                    // The file is parsed into a temporary print info of the same project. Its
                    // values are then copied into the current one through the project, so the
                    // change becomes an undoable step like the other edits.
                    IMPrintInfo settings = new IMPrintInfo(_currentPrintInfo.Project);
                    settings.LoadXMLRepresentation(doc.DocumentElement);
                    _currentPrintInfo.Project.LoadPrintInfoValues(_currentPrintInfo, settings);
                    _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("UndoPrintInfoChange", "IMMeetingDocsStrings"));
                    // Refreshes the page setup from the newly loaded values.
                    updatePageSettings();
                }
            }
        }

        private void bbiSettingsCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Puts the current settings on the clipboard; the paste handler reads them back under
            // `IMPRINTINFO_CP_DATA`.
            _currentPrintInfo.CopyToPasteBoard();
        }

        private void bbiSettingsPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The format is checked again here because the clipboard may have changed since the
            // popup enabled this item.
            if (Clipboard.ContainsData(IMPrintInfo.IMPRINTINFO_CP_DATA))
            {
                string pi = Clipboard.GetData(IMPrintInfo.IMPRINTINFO_CP_DATA) as string;
                // Null or empty clipboard text, including data of another type that the `as
                // string` cast turns into null, is ignored without any change.
                if (!String.IsNullOrEmpty(pi))
                {
                    // The pasted XML is then handled along the same path as a loaded file: parsed
                    // into a temporary print info, copied into the current one through the
                    // project, named for undo, and used to refresh the page setup.
                    IMPrintInfo settings = new IMPrintInfo(_currentPrintInfo.Project);
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(pi);
                    settings.LoadXMLRepresentation(doc.DocumentElement);
                    _currentPrintInfo.Project.LoadPrintInfoValues(_currentPrintInfo, settings);
                    _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("UndoPrintInfoChange", "IMMeetingDocsStrings"));
                    updatePageSettings();
                }
            }
        }

        private void bbiSettingsReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The reset goes through the project like every other change, so it is undoable and
            // receives the same undo action name.
            _currentPrintInfo.Project.ResetPrintInfo(_currentPrintInfo);
            _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("UndoPrintInfoChange", "IMMeetingDocsStrings"));
            updatePageSettings();
        }

        #endregion


        /// <summary>
        /// The `components` container is disposed only on an explicit dispose (`disposing` true),
        /// not when called from a finalizer. The base class is always given the chance to release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
