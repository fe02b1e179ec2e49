/*
 * Edits the header or footer of a print-settings object: an image, three rich-text columns (left,
 * middle, right) and the band height. SetCurrentPrintInfo binds the object and edit type,
 * UpdateProps loads its values into the editors with _inInit set so change events do not write
 * them back, and updateCommandStates keeps the toolbar and context menu in step with the visible
 * page and the text selection. Every change goes through Project.ChangePrintInfoValue, followed by
 * an undo action name. Typed text is held back by editTimer and then written on a tick, on
 * Validated, or when the column changes. Smart-field tokens are stored as [FieldName] but shown as
 * [localized caption], and images arrive from a file dialog, the picture editor or drag and drop.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using iMeetingX.DataModel;
using iMeetingX.Properties;
using System.IO;
using Microsoft.Win32;
using DevExpress.XtraEditors.Controls;

namespace iMeetingX.Gui.Controls {
    public partial class IMHeaderFooterEdit : UserControl {

        /// <summary>
        /// Print settings being edited; null while unbound, in which case UpdateProps disables all
        /// editors.
        /// </summary>
        IMPrintInfo _currentPrintInfo;
        /// <summary>
        /// Header or Footer; decides which set of image, height and text properties every read and
        /// write uses.
        /// </summary>
        IMHeaderFooterEditType _currentEditType;
        /// <summary>
        /// Image decoded during DragEnter and kept until DragDrop assigns it; set to null after a
        /// drop or when decoding fails.
        /// </summary>
        Image _draggedImage;

        /// <summary>
        /// Managed copy of the Windows bitmap info header, laid out sequentially with Pack = 1 so
        /// Marshal.PtrToStructure can read it directly from the start of DIB bytes; GetPixelInfo
        /// uses biSize, biBitCount and biClrUsed from it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPINFOHEADER {
            public UInt32 biSize;
            public Int32 biWidth;
            public Int32 biHeight;
            public UInt16 biPlanes;
            public UInt16 biBitCount;
            public UInt32 biCompression;
            public UInt32 biSizeImage;
            public Int32 biXPelsPerMeter;
            public Int32 biYPelsPerMeter;
            public UInt32 biClrUsed;
            public UInt32 biClrImportant;

            /// <summary>
            /// Sets biSize to the marshalled size of the struct, which is 40 bytes for these fields
            /// (4+4+4+2+2+4+4+4+4+4+4).
            /// </summary>
            public void Init() {
                biSize = (UInt32)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder smart-field strings with one localized caption per
        /// entry of PrintFieldNamesForUi, keeping "-" entries unchanged, so a list index equals the
        /// array index that bliSmartFields_ListItemClick reads back.
        /// </summary>
        public IMHeaderFooterEdit() {
            _currentEditType = IMHeaderFooterEditType.Header;
            _currentPrintInfo = null;
            InitializeComponent();
            bliSmartFields.Strings.Clear();
            foreach (string s in IMPrintInfo.PrintFieldNamesForUi) {
                if (s != "-") {
                    bliSmartFields.Strings.Add(Utils.LocalizedString(s + "Caption", LOCALE_FILE));
                }
                else {
                    bliSmartFields.Strings.Add(s);
                }
            }
            // The label only names the unit; the height values themselves are converted by the
            // Utils helpers in UpdateProps and edtHeight_Validated.
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric) {
                lblMetric.Text = "cm";
            }
            else {
                lblMetric.Text = "in";
            }
            this.bbiImage.Caption = Utils.LocalizedString("IMHeaderFooterBtnTitleImage", LOCALE_FILE);
            this.bbiLeft.Caption = Utils.LocalizedString("IMHeaderFooterBtnTitleLeft", LOCALE_FILE);
            this.bbiMiddle.Caption = Utils.LocalizedString("IMHeaderFooterBtnTitleMiddle", LOCALE_FILE);
            this.bbiRight.Caption = Utils.LocalizedString("IMHeaderFooterBtnTitleRight", LOCALE_FILE);
            bbiLeft.Hint = Utils.LocalizedString("IMHeaderFooterBtnTooltipLeft", LOCALE_FILE);
            bbiMiddle.Hint = Utils.LocalizedString("IMHeaderFooterBtnTooltipMiddle", LOCALE_FILE);
            bbiRight.Hint = Utils.LocalizedString("IMHeaderFooterBtnTooltipRight", LOCALE_FILE);

            lblHeaderHeight.Text = Utils.LocalizedString("Height", LOCALE_FILE) + ":";

            btnDone.Text = Utils.LocalizedString("Done", LOCALE_FILE);

            bbiCut.Caption = Utils.LocalizedString("Cut", "MainMenuStrings");
            bbiCopy.Caption = Utils.LocalizedString("Copy", "MainMenuStrings");
            bbiPaste.Caption = Utils.LocalizedString("Paste", "MainMenuStrings");
            bbiDelete.Caption = Utils.LocalizedString("Delete", "MainMenuStrings");

            bbiBold.Caption = Utils.LocalizedString("Bold", LOCALE_FILE);
            bbiItalic.Caption = Utils.LocalizedString("Italic", LOCALE_FILE);
            bbiUnderline.Caption = Utils.LocalizedString("Underline", LOCALE_FILE);

            bbiFontBigger.Caption = Utils.LocalizedString("Bigger", LOCALE_FILE);
            bbiFontSmaller.Caption = Utils.LocalizedString("Smaller", LOCALE_FILE);

            bbiAlignLeft.Caption = Utils.LocalizedString("AlignLeft", LOCALE_FILE);
            bbiAlignCenter.Caption = Utils.LocalizedString("Center", LOCALE_FILE);
            bbiAlignRight.Caption = Utils.LocalizedString("AlignRight", LOCALE_FILE);

        }

        private void IMHeaderFooterEdit_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// bbiLeft is pressed before UpdateProps because selectedText depends on which column radio
        /// is down; index 1 is the text page. Passing null unbinds and disables the editors.
        /// </summary>
        public void SetCurrentPrintInfo(IMPrintInfo printInfo, IMHeaderFooterEditType editType) {
            _currentEditType = editType;
            _currentPrintInfo = printInfo;
            bbiLeft.Down = true;
            tcHeaderFooter.SelectedTabPageIndex = 1;
            UpdateProps();
            updateCommandStates();
        }

        public IMHeaderFooterEditType EditType {
            get { return _currentEditType; }
        }

        public void BeforeShow() {
        }

        /// <summary>
        /// Unbinds by passing null, which clears and disables the editors and resets the edit type
        /// to Header.
        /// </summary>
        public void AfterHide() {
            SetCurrentPrintInfo(null, IMHeaderFooterEditType.Header);
        }


        #region Private

        /// <summary>
        /// Resource set name used for most localized strings in this control.
        /// </summary>
        private const string LOCALE_FILE = "IMPrintPreviewViewStrings";

        /// <summary>
        /// Maps the pressed column radio to 0, 1 or 2. bbiImage shares radio group 1 with the
        /// column items, so while the image item is checked none of them is down and the result is
        /// -1.
        /// </summary>
        private int selectedTextTabIndex {
            get {
                if (bbiLeft.Down) return 0;
                if (bbiMiddle.Down) return 1;
                if (bbiRight.Down) return 2;
                return -1;
            }
        }

        /// <summary>
        /// Stored RTF of the selected column in storage form ([FieldName] tokens); null when
        /// unbound or when no column is selected.
        /// </summary>
        private string selectedText {
            get {
                if (_currentPrintInfo == null) return null;
                if (_currentEditType == IMHeaderFooterEditType.Header) {
                    switch (selectedTextTabIndex) {
                        case 0:
                            return _currentPrintInfo.HeaderLeftText;
                        case 1:
                            return _currentPrintInfo.HeaderMiddleText;
                        case 2:
                            return _currentPrintInfo.HeaderRightText;
                    }
                }
                else {
                    switch (selectedTextTabIndex) {
                        case 0:
                            return _currentPrintInfo.FooterLeftText;
                        case 1:
                            return _currentPrintInfo.FooterMiddleText;
                        case 2:
                            return _currentPrintInfo.FooterRightText;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Name of the property for the selected column, passed to ChangePrintInfoValue; null when
        /// no column is selected. It does not look at _currentPrintInfo.
        /// </summary>
        private string selectedTextProperty {
            get {
                if (_currentEditType == IMHeaderFooterEditType.Header) {
                    switch (selectedTextTabIndex) {
                        case 0:
                            return "HeaderLeftText";
                        case 1:
                            return "HeaderMiddleText";
                        case 2:
                            return "HeaderRightText";
                    }
                }
                else {
                    switch (selectedTextTabIndex) {
                        case 0:
                            return "FooterLeftText";
                        case 1:
                            return "FooterMiddleText";
                        case 2:
                            return "FooterRightText";
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Turns each stored [FieldName] into [localized caption] for the editor; e.g. a field X
        /// whose caption is Y turns every "[X]" into "[Y]", because Replace changes every
        /// occurrence. Null or empty input is returned as it is.
        /// </summary>
        string convertTokensForDisplay(string rtfString) {
            string s = rtfString;
            if (string.IsNullOrEmpty(s)) return s;
            string token, translated;
            foreach (string fieldName in IMPrintInfo.PrintFieldNames) {
                token = string.Format("[{0}]", fieldName);
                int pos = s.IndexOf(token);
                if (pos >= 0) {
                    translated = string.Format("[{0}]", Utils.LocalizedString(fieldName + "Caption", LOCALE_FILE));
                    s = s.Replace(token, translated);
                }
            }
            return s;
        }

        /// <summary>
        /// Reverse of convertTokensForDisplay. Each caption is looked up again, so a token converts
        /// back only if its text still matches the caption that was inserted by the smart-field
        /// menu or by display conversion.
        /// </summary>
        string convertTokensForStorage(string rtfString) {
            string s = rtfString;
            if (string.IsNullOrEmpty(s)) return s;
            string token, translated;
            foreach (string fieldName in IMPrintInfo.PrintFieldNames) {
                token = string.Format("[{0}]", Utils.LocalizedString(fieldName + "Caption", LOCALE_FILE));
                int pos = s.IndexOf(token);
                if (pos >= 0) {
                    translated = string.Format("[{0}]", fieldName);
                    s = s.Replace(token, translated);
                }
            }
            return s;
        }

        #endregion


        #region Updating and Command States

        /// <summary>
        /// True while UpdateProps fills the editors, so that the TextChanged, Validated and
        /// ImageChanged handlers ignore the events this raises.
        /// </summary>
        private bool _inInit = false;

        /// <summary>
        /// Loads the image, the height (stored in hundredths of an inch) and the selected column's
        /// text. A missing text becomes "" for Rtf, and Modified is cleared so that the load does
        /// not count as a user edit in edtText_TextChanged.
        /// </summary>
        public void UpdateProps() {
            _inInit = true;
            if (_currentPrintInfo != null) {
                if (_currentEditType == IMHeaderFooterEditType.Header) {
                    peImage.Image = _currentPrintInfo.HeaderImage;
                    edtHeight.EditValue = Utils.HundrethsOfAnInchToCmOrInch(_currentPrintInfo.HeaderHeight);
                }
                else {
                    peImage.Image = _currentPrintInfo.FooterImage;
                    edtHeight.EditValue = Utils.HundrethsOfAnInchToCmOrInch(_currentPrintInfo.FooterHeight);
                }
                edtText.Rtf = convertTokensForDisplay(selectedText) ?? "";
                edtText.Modified = false;
                peImage.Enabled = true;
                edtText.Enabled = true;
                edtHeight.Enabled = true;
            }
            else {
                peImage.Image = null;
                edtHeight.EditValue = null;
                edtText.Text = null;
                edtText.Modified = false;
                peImage.Enabled = false;
                edtText.Enabled = false;
                edtHeight.Enabled = false;
            }
            _inInit = false;
        }

        /// <summary>
        /// Shows or hides each link on bar1 whose item is in the given category. Items in the
        /// Common category (image and column radios) are never touched here.
        /// </summary>
        private void setVisibilityOfCategory(DevExpress.XtraBars.BarManagerCategory category, bool visible) {
            foreach (DevExpress.XtraBars.BarItemLink link in this.bar1.ItemLinks) {
                if (link.Item.Category == category)
                    link.Visible = visible;
            }
        }

        /// <summary>
        /// Page 0 is the image page and shows only Image-category links; any other page shows the
        /// Text links. Called after tab, selection and text changes and before the context menu
        /// opens.
        /// </summary>
        private void updateCommandStates() {
            if (tcHeaderFooter.SelectedTabPageIndex == 0) {
                setVisibilityOfCategory(barManager1.Categories["Text"], false);
                setVisibilityOfCategory(barManager1.Categories["Image"], true);
                bbiClearImage.Enabled = peImage.Image != null;
                bbiBold.Enabled = false;
                bbiItalic.Enabled = false;
                bbiUnderline.Enabled = false;
                bbiFontBigger.Enabled = false;
                bbiFontSmaller.Enabled = false;
                bbiAlignLeft.Enabled = false;
                bbiAlignCenter.Enabled = false;
                bbiAlignRight.Enabled = false;
                bliSmartFields.Enabled = false;
            }
            else {
                setVisibilityOfCategory(barManager1.Categories["Image"], false);
                setVisibilityOfCategory(barManager1.Categories["Text"], true);
                bbiBold.Enabled = true;
                bbiItalic.Enabled = true;
                bbiUnderline.Enabled = true;
                bbiFontBigger.Enabled = true;
                bbiFontSmaller.Enabled = true;
                bbiAlignLeft.Enabled = true;
                bbiAlignCenter.Enabled = true;
                bbiAlignRight.Enabled = true;
                bliSmartFields.Enabled = true;

                // SelectionFont is null when the selection mixes fonts, in which case all three
                // style toggles show up.
                Font f = edtText.SelectionFont;
                if (f != null) {
                    bbiBold.Down = (f.Bold);
                    bbiItalic.Down = (f.Italic);
                    bbiUnderline.Down = (f.Underline);
                }
                else {
                    bbiBold.Down = false;
                    bbiItalic.Down = false;
                    bbiUnderline.Down = false;
                }
                bbiAlignLeft.Down = (edtText.SelectionAlignment == HorizontalAlignment.Left);
                bbiAlignCenter.Down = (edtText.SelectionAlignment == HorizontalAlignment.Center);
                bbiAlignRight.Down = (edtText.SelectionAlignment == HorizontalAlignment.Right);
                // Cut, copy and delete need a non-empty selection, and paste needs text on the
                // clipboard.
                bbiCut.Enabled = bbiCopy.Enabled = bbiDelete.Enabled = (!string.IsNullOrEmpty(edtText.SelectedText));
                bbiPaste.Enabled = Clipboard.ContainsText();
            }
        }

        #endregion


        #region UI updating

        /// <summary>
        /// Only switches the page; tcHeaderFooter_SelectedPageChanged then refreshes the command
        /// states.
        /// </summary>
        private void bbiImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            tcHeaderFooter.SelectedTabPageIndex = 0;
        }

        /// <summary>
        /// The pending edit is flushed first. It is written to _editedTextProperty, the column
        /// captured when it was typed, so it cannot land in the newly selected column. The column's
        /// default alignment is set before its stored RTF is loaded.
        /// </summary>
        private void bbiLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            saveEditedText();
            tcHeaderFooter.SelectedTabPageIndex = 1;
            edtText.SelectionAlignment = HorizontalAlignment.Left;
            edtText.Rtf = convertTokensForDisplay(selectedText) ?? "";
            updateCommandStates();
        }

        private void bbiMiddle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            saveEditedText();
            tcHeaderFooter.SelectedTabPageIndex = 1;
            edtText.SelectionAlignment = HorizontalAlignment.Center;
            edtText.Rtf = convertTokensForDisplay(selectedText) ?? "";
            updateCommandStates();
        }

        private void bbiRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            saveEditedText();
            tcHeaderFooter.SelectedTabPageIndex = 1;
            edtText.SelectionAlignment = HorizontalAlignment.Right;
            edtText.Rtf = convertTokensForDisplay(selectedText) ?? "";
            updateCommandStates();
        }

        /// <summary>
        /// bbiBold is a check button with AllowAllUp, so Down already shows the new state here.
        /// Only the Bold flag is added or removed, and the other style flags are kept. With a mixed
        /// selection (null font) nothing happens.
        /// </summary>
        private void bbiBold_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Font f = edtText.SelectionFont;
            if (f == null) return;
            if (bbiBold.Down) {
                edtText.SelectionFont = new Font(f, f.Style | FontStyle.Bold);
            }
            else {
                edtText.SelectionFont = new Font(f, f.Style & ~FontStyle.Bold);
            }
        }

        private void bbiItalic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Font f = edtText.SelectionFont;
            if (f == null) return;
            if (bbiItalic.Down) {
                edtText.SelectionFont = new Font(f, f.Style | FontStyle.Italic);
            }
            else {
                edtText.SelectionFont = new Font(f, f.Style & ~FontStyle.Italic);
            }
        }

        private void bbiUnderline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Font f = edtText.SelectionFont;
            if (f == null) return;
            if (bbiUnderline.Down) {
                edtText.SelectionFont = new Font(f, f.Style | FontStyle.Underline);
            }
            else {
                edtText.SelectionFont = new Font(f, f.Style & ~FontStyle.Underline);
            }
        }

        /// <summary>
        /// Raises the size by one unit of the font, e.g. 10 becomes 11, keeping family and style.
        /// Does nothing for a mixed selection.
        /// </summary>
        private void bbiFontBigger_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Font f = edtText.SelectionFont;
            if (f == null) return;
            edtText.SelectionFont = new Font(f.FontFamily, f.Size + 1, f.Style);
        }

        /// <summary>
        /// Lowers the size by one unit, e.g. 10 becomes 9. Does nothing when the selection mixes
        /// fonts.
        /// </summary>
        private void bbiFontSmaller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Font f = edtText.SelectionFont;
            if (f == null) return;
            edtText.SelectionFont = new Font(f.FontFamily, f.Size - 1, f.Style);
        }

        /// <summary>
        /// Aligns the paragraphs in the selection; the toggle states are re-read from the editor in
        /// updateCommandStates.
        /// </summary>
        private void bbiAlignLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            edtText.SelectionAlignment = HorizontalAlignment.Left;
        }

        private void bbiAlignCenter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            edtText.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void bbiAlignRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            edtText.SelectionAlignment = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Ignored during UpdateProps. Only user edits (Modified true) record the target property
        /// and enable the timer. Enabling a timer that is already running leaves its schedule as it
        /// is, so the first edit of a burst sets when the tick fires.
        /// </summary>
        private void edtText_TextChanged(object sender, EventArgs e) {
            if (_inInit) return;
            updateCommandStates();
            if (edtText.Modified) {
                _editedTextProperty = selectedTextProperty;
                editTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the bold, italic, underline, alignment and clipboard buttons matched to the caret
        /// position.
        /// </summary>
        private void edtText_SelectionChanged(object sender, EventArgs e) {
            updateCommandStates();
        }

        /// <summary>
        /// Stops any pending tick, then writes only when the editor's RTF, converted to storage
        /// form, differs from the stored value; a null stored value always counts as different.
        /// Each write is named as one undo step.
        /// </summary>
        private void edtText_Validated(object sender, EventArgs e) {
            editTimer.Enabled = false;
            if (_inInit) return;
            string propertyName = selectedTextProperty;
            if (!string.IsNullOrEmpty(propertyName)) {
                if (selectedText == null || !selectedText.Equals(convertTokensForStorage(edtText.Rtf))) {
                    _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, propertyName, convertTokensForStorage(edtText.Rtf));
                    if (_currentEditType == IMHeaderFooterEditType.Header) {
                        _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoHeaderText", LOCALE_FILE));
                    }
                    else {
                        _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoFooterText", LOCALE_FILE));
                    }
                }
            }
        }

        /// <summary>
        /// The timer is stopped first, so each start gives exactly one tick. The target property is
        /// resolved at tick time, and a write happens only when the stored text differs.
        /// </summary>
        private void editTimer_Tick(object sender, EventArgs e) {
            editTimer.Enabled = false;
            string propertyName = selectedTextProperty;
            if (!string.IsNullOrEmpty(propertyName)) {
                if (selectedText == null || !selectedText.Equals(edtText.Rtf)) {
                    _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, propertyName, convertTokensForStorage(edtText.Rtf));
                    if (_currentEditType == IMHeaderFooterEditType.Header) {
                        _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoHeaderText", LOCALE_FILE));
                    }
                    else {
                        _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoFooterText", LOCALE_FILE));
                    }
                }
            }
        }

        /// <summary>
        /// Property that was selected when the user last typed; saveEditedText writes to it even
        /// after the column selection has changed.
        /// </summary>
        private string _editedTextProperty;

        /// <summary>
        /// Acts only while a tick is still pending. Stopping the timer keeps the tick from writing
        /// the same text a second time.
        /// </summary>
        private void saveEditedText() {
            if (!editTimer.Enabled || string.IsNullOrEmpty(_editedTextProperty)) return;
            editTimer.Enabled = false;
            _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, _editedTextProperty, convertTokensForStorage(edtText.Rtf));
            if (_currentEditType == IMHeaderFooterEditType.Header) {
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoHeaderText", LOCALE_FILE));
            }
            else {
                _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoFooterText", LOCALE_FILE));
            }
        }

        /// <summary>
        /// Requires the control's parent to be a FlyoutPanel, whose beak form is hidden.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e) {
            DevExpress.Utils.FlyoutPanel panel = this.Parent as DevExpress.Utils.FlyoutPanel;
            panel.HideBeakForm();
        }

        /// <summary>
        /// Switching between the image and text pages swaps the visible toolbar categories.
        /// </summary>
        private void tcHeaderFooter_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            updateCommandStates();
        }

        /// <summary>
        /// Converts the spin value from cm or inches back to hundredths of an inch and writes it
        /// only when it differs from the stored height of the current band. The allowed range is
        /// set on the spin editor.
        /// </summary>
        private void edtHeight_Validated(object sender, EventArgs e) {
            if (_inInit) return;
            uint newValue = (uint)iMeetingX.Utils.CmOrInchToHundrethsOfAnInch(Convert.ToSingle((sender as DevExpress.XtraEditors.SpinEdit).EditValue));
            if (_currentEditType == IMHeaderFooterEditType.Header) {
                if (_currentPrintInfo.HeaderHeight != newValue) {
                    _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "HeaderHeight", newValue);
                    _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoHeaderHeight", LOCALE_FILE));
                }
            }
            else {
                if (_currentPrintInfo.FooterHeight != newValue) {
                    _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "FooterHeight", newValue);
                    _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoFooterHeight", LOCALE_FILE));
                }
            }
        }

        /// <summary>
        /// e.Index indexes PrintFieldNamesForUi directly, because the constructor added exactly one
        /// string per entry. A "-" entry inserts nothing. The caption form is inserted, and saving
        /// converts it back to [FieldName].
        /// </summary>
        private void bliSmartFields_ListItemClick(object sender, DevExpress.XtraBars.ListItemClickEventArgs e) {
            int selectedIndex = e.Index;
            string name = IMPrintInfo.PrintFieldNamesForUi[selectedIndex];
            if (name != "-") {
                string translated = Utils.LocalizedString(name + "Caption", LOCALE_FILE);
                edtText.SelectedText = string.Format("[{0}]", translated);
            }
        }

        /// <summary>
        /// Compares by reference and writes through the project so that an undo step is recorded,
        /// then shows the stored image. Setting peImage.Image raises ImageChanged, which calls here
        /// again; that call finds the same reference when the stored image is the one just set, so
        /// it does not write again.
        /// </summary>
        private void assignImage(Image image) {
            if (_currentEditType == IMHeaderFooterEditType.Header) {
                if (_currentPrintInfo.HeaderImage != image) {
                    _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "HeaderImage", image);
                    _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoHeaderImage", LOCALE_FILE));
                    peImage.Image = _currentPrintInfo.HeaderImage;
                }
            }
            else {
                if (_currentPrintInfo.FooterImage != image) {
                    _currentPrintInfo.Project.ChangePrintInfoValue(_currentPrintInfo, "FooterImage", image);
                    _currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoFooterImage", LOCALE_FILE));
                    peImage.Image = _currentPrintInfo.FooterImage;
                }
            }
        }

        /// <summary>
        /// Decodes the chosen file into a new Bitmap; a cancelled dialog changes nothing.
        /// </summary>
        private void bbiLoadImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            openFileDialog1.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                assignImage(new Bitmap(openFileDialog1.FileName));
            }
        }

        /// <summary>
        /// Null clears the current band's image as an undoable change.
        /// </summary>
        private void bbiClearImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            assignImage(null);
        }

        /// <summary>
        /// Pushes images that the user put into the picture editor itself into the print settings;
        /// skipped while UpdateProps loads them.
        /// </summary>
        private void peImage_ImageChanged(object sender, EventArgs e) {
            if (_inInit) return;
            assignImage(peImage.Image);
            updateCommandStates();
        }

        /// <summary>
        /// Replaces the spin editor's built-in context-menu captions with localized ones.
        /// </summary>
        private void textEdit_Properties_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e) {
            Utils.LocalizeDevExpressEditMenu(e.Menu);
        }

        /// <summary>
        /// Localizes the picture editor's built-in context menu.
        /// </summary>
        private void peImage_PopupMenuShowing(object sender, DevExpress.XtraEditors.Events.PopupMenuShowingEventArgs e) {
            Utils.LocalizeDevExpressPictureMenu(e.PopupMenu);
        }

        private void bbiCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            edtText.Cut();
        }

        private void bbiCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            edtText.Copy();
        }

        /// <summary>
        /// Prefers RTF so that formatting survives, then falls back to ANSI text, then to Unicode
        /// text; otherwise nothing is pasted.
        /// </summary>
        private void bbiPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (Clipboard.ContainsText(TextDataFormat.Rtf)) {
                edtText.SelectedRtf = Clipboard.GetText(TextDataFormat.Rtf).ToString();
            }
            else if (Clipboard.ContainsText(TextDataFormat.Text)) {
                edtText.SelectedText = Clipboard.GetText(TextDataFormat.Text).ToString();
            }
            else if (Clipboard.ContainsText(TextDataFormat.UnicodeText)) {
                edtText.SelectedText = Clipboard.GetText(TextDataFormat.UnicodeText).ToString();
            }
        }

        /// <summary>
        /// Setting an empty SelectedText removes the selection.
        /// </summary>
        private void bbiDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            edtText.SelectedText = "";
        }

        /// <summary>
        /// On right-click the states are refreshed before pmText opens at the converted screen
        /// point, so its enabled and checked items match the current selection.
        /// </summary>
        private void edtText_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (edtText.Bounds.Contains(e.Location)) {
                    Point p = edtText.PointToScreen(e.Location);
                    updateCommandStates();
                    pmText.ShowPopup(barManager1, p);
                }
            }
        }

        /// <summary>
        /// Decoding happens on DragEnter, so the drop is accepted (Copy) only when an image could
        /// actually be built; otherwise the effect stays None. Sources are tried in order: DIB
        /// memory stream, then a file-name list (first file only), then a Bitmap object.
        /// </summary>
        private void SetDragDropEffects(DragEventArgs e) {
            e.Effect = DragDropEffects.None;

            MemoryStream dibStream = e.Data.GetData(DataFormats.Dib) as MemoryStream;
            if (dibStream != null) {
                try {
                    // The byte array is pinned so that its address stays fixed while native GDI+
                    // reads the header and pixels from it.
                    GCHandle GC = GCHandle.Alloc(dibStream.ToArray(), GCHandleType.Pinned);
                    _draggedImage = BitmapFromDIB(GC.AddrOfPinnedObject());
                    if (_draggedImage != null) {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
                catch {
                    _draggedImage = null;
                }
            }
            else {
                // All bytes are read before decoding, so the file is closed by the time
                // Image.FromStream runs. Any read or decode error leaves no image and the effect
                // None.
                string[] fileNames = e.Data.GetData("FileName") as string[];
                if (fileNames != null) {
                    try {
                        _draggedImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(fileNames[0])));
                        e.Effect = DragDropEffects.Copy;
                    }
                    catch {
                        _draggedImage = null;
                    }
                }
                else {
                    object bmpObj = e.Data.GetData("Bitmap");
                    if (bmpObj != null) {
                        _draggedImage = (Image)bmpObj;
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            }
        }

        /// <summary>
        /// GDI+ flat API call that builds a native bitmap from a BITMAPINFO pointer and a
        /// pixel-data pointer; status 0 means success.
        /// </summary>
        [DllImport("GdiPlus.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        static extern int GdipCreateBitmapFromGdiDib(IntPtr pBIH, IntPtr pPix, out IntPtr pBitmap);
        /// <summary>
        /// Wraps the native GDI+ bitmap in a managed Bitmap through the non-public static
        /// Bitmap.FromGDIplus, found by reflection. Returns null when that method cannot be found
        /// or the native call fails.
        /// </summary>
        public Bitmap BitmapFromDIB(IntPtr pDIB) {
            IntPtr pPixel_info = GetPixelInfo(pDIB);
            MethodInfo methodInfo = typeof(Bitmap).GetMethod("FromGDIplus", BindingFlags.NonPublic | BindingFlags.Static);
            if (methodInfo == null)
                return null;
            IntPtr bitmapPtr = IntPtr.Zero;
            int status = GdipCreateBitmapFromGdiDib(pDIB, pPixel_info, out bitmapPtr);
            Bitmap bitmap = null;
            if (status == 0 && bitmapPtr != IntPtr.Zero) {
                bitmap = (Bitmap)methodInfo.Invoke(null, new object[] { bitmapPtr });
            }
            return bitmap;
        }

        // Ref: http://msdn.microsoft.com/en-us/library/dd183376%28VS.85%29.aspx
        private IntPtr GetPixelInfo(IntPtr bmpPtr) {
            // The header is read from the start of the DIB; its biSize says how many bytes precede
            // the palette.
            object obj = Marshal.PtrToStructure(bmpPtr, typeof(BITMAPINFOHEADER));
            BITMAPINFOHEADER bmi = (BITMAPINFOHEADER)obj;

            // When biSizeImage is 0 it is computed as row bytes, rounded up to a multiple of 4,
            // times the height: width 10 at 24 bits gives 240 bits, +31 = 271, masked to 256, >>3
            // = 32 bytes per row, and height 5 gives 160.
            if (bmi.biSizeImage == 0)
                bmi.biSizeImage = (((((uint)bmi.biWidth * bmi.biBitCount) + 31) & ~31u) >> 3) * (uint)bmi.biHeight;

            // The palette holds biClrUsed entries, or 2^bitcount when that is 0 and the depth is 8
            // bits or less; e.g. 8 bits gives 256 entries.
            int clrUsed = (int)bmi.biClrUsed;
            if (clrUsed == 0 && bmi.biBitCount <= 8)
                clrUsed = 1 << bmi.biBitCount;

            // Pixel data follows the header and the 4-byte palette entries: for a 40-byte header
            // with 256 entries the offset is 40 + 1024 = 1064 bytes.
            IntPtr pixel_info = bmpPtr + (clrUsed * 4 + (int)bmi.biSize);
            return pixel_info;
        }

        /// <summary>
        /// Decodes the dragged data and sets the effect the cursor shows.
        /// </summary>
        private void peImage_DragEnter(object sender, DragEventArgs e) {
            SetDragDropEffects(e);
        }

        /// <summary>
        /// Assigns the image decoded in DragEnter only when copying is allowed, then drops the
        /// reference.
        /// </summary>
        private void peImage_DragDrop(object sender, DragEventArgs e) {
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy) {
                assignImage(_draggedImage);
                _draggedImage = null;
            }
        }

        /// <summary>
        /// Validating on every spin click commits each step at once through edtHeight_Validated, so
        /// each click becomes its own undo step.
        /// </summary>
        private void edtHeight_Spin(object sender, SpinEventArgs e) {
            edtHeight.DoValidate();
        }

        #endregion

    }

}
