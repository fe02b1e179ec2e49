/*
 * Builds ribbon gallery drop-downs for the backstage print settings and keeps them in step with
 * the current print settings. A shared factory gives every drop-down the same one-column list
 * look, and the reports gallery fills it with three report choices. updatePageSettings goes
 * through each drop-down in turn: reports, printer, orientation, margins, header, footer. In each
 * it checks the gallery item whose Tag or caption matches the settings and copies that item's
 * caption, image and tag onto the drop-down button. It then fills the edits and check boxes and
 * rebuilds the preview document. The _initialization flag stays raised for the whole pass, so
 * handlers for these widgets ignore the changes it makes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using iMeetingX.Reports;
using iMeetingX.DataModel;
using iMeetingX.Gui.Controls;
using iMeetingX.Properties;

namespace iMeetingX.Gui.Views
{
    public partial class UCDocuments : RibbonApplicationUserControl
    {
        /// <summary>
        /// Updates the widgets so that they reflect the state of the current printing settings.
        /// </summary>
        /// <remarks>Failure to call this function will only show the widgets' initial values.</remarks>
        private void updatePageSettings()
        {
            _initialization = true; // flag to block execution of widget-updating event handlers

            // These three locals are reused by each section below, so each section reassigns them
            // before use; _itemToCheck in particular is reset to null where a section relies on
            // finding a match.
            GalleryDropDown _gallery = null;
            GalleryItem _currentItem = null;
            GalleryItem _itemToCheck = null;

            // Display the updated report setting

            _gallery = (GalleryDropDown)ddbReports.DropDownControl;
            _currentItem = _gallery.Gallery.GetCheckedItem();
            // The items are rescanned only when nothing is checked or the checked item's caption
            // differs from the report name; otherwise the reports gallery and button are left as
            // they are.
            if (_currentItem == null || (string)_currentItem.Caption != CurrentPrintInfo.ReportName)
            {
                // BeginUpdate/EndUpdate bracket each loop so that checking and unchecking many
                // items is applied as one change rather than item by item.
                _gallery.Gallery.BeginUpdate();
                foreach (GalleryItem _item in _gallery.Gallery.Groups[0].Items)
                { 
                    // Report items carry their report identifier string in Tag, such as
                    // "IMReportInvitation", and that identifier is what is compared with the
                    // report name.
                    if (CurrentPrintInfo.ReportName == (string)_item.Tag)
                    {
                        _item.Checked = true;
                        ddbReports.Text = _item.Caption;
                        ddbReports.Image = _item.Image;
                        ddbReports.Tag = _item.Tag;

                    }
                    else
                    {
                        _item.Checked = false;
                    }
                }
                _gallery.Gallery.EndUpdate();
            }

            // Then, update the printer

            _gallery = (GalleryDropDown)ddbPrinter.DropDownControl;

            _currentItem = _gallery.Gallery.GetCheckedItem();
            // With a printer name set, every item is unchecked and the one whose caption equals
            // that name is remembered; with no name, the first item in the gallery is taken.
            if (!string.IsNullOrEmpty(_currentPrintInfo.PrinterName))
            {
                _gallery.Gallery.BeginUpdate();
                foreach (GalleryItem _item in _gallery.Gallery.Groups[0].Items)
                {
                    _item.Checked = false;
                    if (_currentPrintInfo.PrinterName == _item.Caption)
                    {
                        _itemToCheck = _item;
                    }
                }
                _gallery.Gallery.EndUpdate();
            }
            else
            {
                _itemToCheck = _gallery.Gallery.Groups[0].Items[0];
            }
            // If no caption matched the stored printer name, the first item is used instead, so
            // this code needs the printer gallery to hold at least one item.
            if (_itemToCheck == null)
            {
                _itemToCheck = _gallery.Gallery.Groups[0].Items[0];
            }
            _itemToCheck.Checked = true;

            // The button mirrors the checked item, so the drop-down always shows the printer that
            // the gallery marks as chosen.
            ddbPrinter.Image = _itemToCheck.Image;
            ddbPrinter.Text = _itemToCheck.Caption;
            ddbPrinter.Description = _itemToCheck.Description;
            ddbPrinter.Tag = _itemToCheck.Tag;

            // Re-create the paper size gallery for the currently selected printer.
            ddbPaperSize.DropDownControl = CreatePageSizeGallery(_gallery.Manager);


            // The width and height spin edits are only refreshed while the custom page size panel
            // is shown.
            if (fpCustomPageSize.Visible)
            {
                // The "Width" and "Height" spin edits show the page size, converted from hundredths of an inch to display units.
                edtPageWidth.EditValue = hundrethsOfAnInchToDisplay(_currentPrintInfo.PaperSize.Width);
                edtPageHeight.EditValue = hundrethsOfAnInchToDisplay(_currentPrintInfo.PaperSize.Height);
            }


            // Display the updated paper orientation setting

            _gallery = (GalleryDropDown)ddbPaperOrientation.DropDownControl;
            _currentItem = _gallery.Gallery.GetCheckedItem();
            _itemToCheck = null;
            // Every orientation item is unchecked and the one whose Tag equals the current
            // orientation is kept; the Checked assignment after the loop needs such an item to
            // exist.
            _gallery.Gallery.BeginUpdate();
            foreach (GalleryItem _item in _gallery.Gallery.Groups[0].Items)
            {
                _item.Checked = false;
                if (_currentPrintInfo.PaperOrientation == (IMPaperOrientation)_item.Tag)
                {
                    _itemToCheck = _item;
                }
            }
            _itemToCheck.Checked = true;
            _gallery.Gallery.EndUpdate();

            ddbPaperOrientation.Text = _itemToCheck.Caption;
            ddbPaperOrientation.Image = _itemToCheck.Image;
            ddbPaperOrientation.Tag = _itemToCheck.Tag;

            // Re-create the page margins dropdown button
            
            _gallery = (GalleryDropDown)ddbPageMargins.DropDownControl;
            _currentItem = _gallery.Gallery.GetCheckedItem();
            _itemToCheck = null;

            _gallery.Gallery.BeginUpdate();
            // Margin items carry an IMPageMargins value in Tag. A match here means one of the
            // preset margins is active, or a custom item added on an earlier pass is present.
            foreach (GalleryItem _item in _gallery.Gallery.Groups[0].Items)
            {
                _item.Checked = false;
                if (_currentPrintInfo.PageMargins == (IMPageMargins)_item.Tag)
                {
                    _itemToCheck = _item;
                }
            }
            // With no matching item the margins are custom, so a custom item is added once. On a
            // later pass with custom margins still set, that item's Tag matches in the loop above,
            // and a second item is not added.
            if (_itemToCheck == null)
            {
                // If custom margins are set, we show a custom settings button that wasn't present in the initial setup.
                _customMarginsItem = new DevExpress.XtraBars.Ribbon.GalleryItem();
                _customMarginsItem.Image = Resources.PageMarginsCustom;
                _customMarginsItem.Caption = localizedStringForMargin(IMPageMargins.Custom);
                _customMarginsItem.Description = localizedMarginStringForMargin(IMPageMargins.Custom, _currentPrintInfo.Margins);
                _customMarginsItem.Tag = IMPageMargins.Custom;
                _gallery.Gallery.Groups[0].Items.Add(_customMarginsItem);
                // RowCount follows the item count, as in the reports gallery, so the one-column
                // list grows by a row to show the added custom item.
                _gallery.Gallery.RowCount = _gallery.Gallery.Groups[0].Items.Count;
                // store for future use
                _lastCustomMargins = _currentPrintInfo.Margins;
                _itemToCheck = _customMarginsItem;
            }
            _itemToCheck.Checked = true;
            _gallery.Gallery.EndUpdate();

            ddbPageMargins.Image = _itemToCheck.Image;
            ddbPageMargins.Text = localizedButtonStringForMargin((IMPageMargins)_itemToCheck.Tag); // display abbreviated margins button caption
            ddbPageMargins.Tag = _itemToCheck.Tag;

            // The four margin spin edits are only refreshed while the margins panel is visible.
            if (fpPageMargins.Visible)
            {
                // The margins are stored as hundredths of an inch and converted to display units.
                edtMarginTop.EditValue = hundrethsOfAnInchToDisplay(_currentPrintInfo.MarginTop);
                edtMarginBottom.EditValue = hundrethsOfAnInchToDisplay(_currentPrintInfo.MarginBottom);
                edtMarginLeft.EditValue = hundrethsOfAnInchToDisplay(_currentPrintInfo.MarginLeft);
                edtMarginRight.EditValue = hundrethsOfAnInchToDisplay(_currentPrintInfo.MarginRight);
            }

            // Header and Footer
            _gallery = (GalleryDropDown)ddbHeader.DropDownControl;
            _currentItem = _gallery.Gallery.GetCheckedItem();
            _itemToCheck = null;
            // The header items are only rescanned when the checked item's Tag differs from the
            // current header type, or nothing is checked; otherwise the checked item is reused as
            // it is.
            if (_currentItem == null || (IMPageHeaderFooterTypes)_currentItem.Tag != _currentPrintInfo.HeaderType)
            {
                _gallery.Gallery.BeginUpdate();
                foreach (GalleryItem _item in _gallery.Gallery.Groups[0].Items)
                {
                    _item.Checked = false;
                    if (_currentPrintInfo.HeaderType == (IMPageHeaderFooterTypes)_item.Tag)
                    {
                        _itemToCheck = _item;
                    }
                }
                // This assignment requires the loop to have found an item for the current header
                // type.
                _itemToCheck.Checked = true;
                _gallery.Gallery.EndUpdate();
            }
            else
            {
                _itemToCheck = _currentItem;
            }

            ddbHeader.Text = _itemToCheck.Caption;
            ddbHeader.Image = _itemToCheck.Image;
            ddbHeader.Tag = _itemToCheck.Tag;

            _gallery = (GalleryDropDown)ddbFooter.DropDownControl;
            _currentItem = _gallery.Gallery.GetCheckedItem();
            _itemToCheck = null;
            // The footer follows the same steps as the header, comparing item Tags with the footer
            // type instead.
            if (_currentItem == null || (IMPageHeaderFooterTypes)_currentItem.Tag != _currentPrintInfo.FooterType)
            {
                _gallery.Gallery.BeginUpdate();
                foreach (GalleryItem _item in _gallery.Gallery.Groups[0].Items)
                {
                    _item.Checked = false;
                    if (_currentPrintInfo.FooterType == (IMPageHeaderFooterTypes)_item.Tag)
                    {
                        _itemToCheck = _item;
                    }
                }
                _itemToCheck.Checked = true;
                _gallery.Gallery.EndUpdate();
            }
            else
            {
                _itemToCheck = _currentItem;
            }

            ddbFooter.Text = _itemToCheck.Caption;
            ddbFooter.Image = _itemToCheck.Image;
            ddbFooter.Tag = _itemToCheck.Tag;

            // Other settings next

            edtTitle.EditValue = _currentPrintInfo.Title;
            edtPageNumberStart.EditValue = _currentPrintInfo.CustomPageNumberStart;
            edtFontFamily.EditValue = _currentPrintInfo.FontFamily;
            edtAccentColor.Color = _currentPrintInfo.HighlightColor;
            // The accent colour picker only lists its custom colours, so the current highlight
            // colour is appended when absent. The array is copied to a list, extended and assigned
            // back as a new array. Repeated passes with the same colour find it already present
            // and add nothing.
            if (!edtAccentColor.Properties.CustomColors.Contains(_currentPrintInfo.HighlightColor))
            {
                List<Color> _colors = new List<Color>(edtAccentColor.Properties.CustomColors);
                _colors.Add(_currentPrintInfo.HighlightColor);
                edtAccentColor.Properties.CustomColors = _colors.ToArray();
            }

            pnlParticipants.Visible = _currentPrintInfo.HasParticipants;
            cbShowParticipants.Checked = _currentPrintInfo.DrawsParticipants;
            cbShowParticipantIds.Checked = _currentPrintInfo.DrawsParticipantsIds;
            cbNormalParticipantsList.Checked = _currentPrintInfo.ParticipantsRenderMode == IMParticipantsRenderMode.Normal;
            // The two list-style boxes are kept mutually exclusive: the simple list is checked
            // exactly when the render mode is not Normal.
            cbSimpleParticipantsList.Checked = !cbNormalParticipantsList.Checked;
            
            pnlObjectives.Visible = _currentPrintInfo.HasObjectives;
            cbShowObjectives.Checked = _currentPrintInfo.DrawsObjectives;
            cbShowObjectivesIds.Checked = _currentPrintInfo.DrawsObjectivesIds;

            pnlAgenda.Visible = _currentPrintInfo.HasAgenda;
            cbShowAgenda.Checked = _currentPrintInfo.DrawsAgenda;
            cbShowAgendaIds.Checked = _currentPrintInfo.DrawsAgendaIds;
            cbShowAgendaResponsible.Checked = _currentPrintInfo.DrawsAgendaResponsible;
            cbShowAgendaTimes.Checked = _currentPrintInfo.DrawsAgendaAppointments;

            pnlAttachments.Visible = _currentPrintInfo.HasAttachments;
            cbShowAttachments.Checked = _currentPrintInfo.DrawsAttachments;
            cbShowAttachmentIds.Checked = _currentPrintInfo.DrawsAttachmentsIds;

            pnlEntries.Visible = _currentPrintInfo.HasEntries;
            cbShowEntries.Checked = _currentPrintInfo.DrawsEntries;
            cbShowEntriesIds.Checked = _currentPrintInfo.DrawsEntriesIds;

            // The grouping label and combo box are shown together only when the settings say
            // entries can be grouped.
            if (_currentPrintInfo.CanGroupEntries == true)
            {
                lblEntryGroupingMode.Visible = true;
                cbxEntryGroupingMode.Visible = true;
            }
            else
            {
                lblEntryGroupingMode.Visible = false;
                cbxEntryGroupingMode.Visible = false;
            }
            // The combo box index is taken straight from the enum value, so the combo's item order
            // must follow the numeric order of the grouping modes.
            cbxEntryGroupingMode.SelectedIndex = (int)_currentPrintInfo.EntriesGroupingMode;

            if (_currentReport != null)
            {
                // The preview document is regenerated from the report so the page count below
                // reflects the settings just applied.
                _currentReport.CreateDocument();
                // The localized format uses a "%i" placeholder, which is rewritten to "{0}" for
                // string.Format; for example "%i pages" becomes "{0} pages" and, with 3 pages, "3
                // pages".
                bbiPageCount.Caption = string.Format(Utils.LocalizedString("PageCountFormat", UCDocuments.LOCALE_FILE).Replace("%i","{0}"), _currentReport.Pages.Count);
                // Next page is enabled while a page follows the selected one: with page index 0
                // selected and 3 pages, 1 < 3 enables it; at index 2, 3 < 3 disables it.
                bbiNextPage.Enabled = (printControl1.SelectedPageIndex + 1) < _currentReport.Pages.Count;
            }

            // Clearing the flag lets event handlers act on user changes again.
            _initialization = false; // allow event handling

        }

        /// <summary>
        /// Creates an empty one-column gallery with 32-pixel images on the left of left-aligned
        /// captions and descriptions, and radio-style checking within a group. Exactly one empty
        /// group is added, and callers put their items into Groups[0].
        /// </summary>
        private GalleryDropDown CreateListBoxGallery()
        {
            #region Define the list box gallery
            // Create a new Gallery object
            GalleryDropDown _dropDownGallery = new GalleryDropDown();
            // Specify individual properties to initialize both the Gallery and GalleryItem objects
            _dropDownGallery.Gallery.FixedImageSize = true;
            _dropDownGallery.Gallery.ImageSize = new Size(32, 32);
            _dropDownGallery.Gallery.ShowItemText = true;
            _dropDownGallery.Gallery.ColumnCount = 1;
            _dropDownGallery.Gallery.CheckDrawMode = CheckDrawMode.OnlyImage;
            _dropDownGallery.Gallery.ShowGroupCaption = false;
            _dropDownGallery.Gallery.AutoSize = GallerySizeMode.Default;
            _dropDownGallery.Gallery.SizeMode = GallerySizeMode.Vertical;
            _dropDownGallery.Gallery.ShowScrollBar = ShowScrollBar.Show;
            // SingleRadioInGroup means checking one item unchecks the others in its group, which
            // is why all items of a drop-down live in the single group.
            _dropDownGallery.Gallery.ItemCheckMode = ItemCheckMode.SingleRadioInGroup;
            _dropDownGallery.Gallery.DistanceItemImageToText = 12;
            _dropDownGallery.Gallery.ItemImageLocation = Locations.Left;
            _dropDownGallery.Gallery.ItemImageLayout = ImageLayoutMode.MiddleLeft;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = HorzAlignment.Near;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.VAlignment = VertAlignment.Center;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = HorzAlignment.Near;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.VAlignment = VertAlignment.Center;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = HorzAlignment.Near;
            _dropDownGallery.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.VAlignment = VertAlignment.Center;
            _dropDownGallery.Gallery.Appearance.ItemDescriptionAppearance.Normal.TextOptions.HAlignment = HorzAlignment.Near;
            _dropDownGallery.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseTextOptions = true;
            _dropDownGallery.Gallery.Appearance.ItemDescriptionAppearance.Hovered.TextOptions.HAlignment = HorzAlignment.Near;
            _dropDownGallery.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseTextOptions = true;
            _dropDownGallery.Gallery.Appearance.ItemDescriptionAppearance.Pressed.TextOptions.HAlignment = HorzAlignment.Near;
            _dropDownGallery.Gallery.Appearance.ItemDescriptionAppearance.Pressed.Options.UseTextOptions = true;
            _dropDownGallery.Gallery.Groups.Add(new GalleryItemGroup());
            _dropDownGallery.Gallery.StretchItems = true;
            #endregion
            return _dropDownGallery;
        }

        /// <summary>
        /// Creates the report choice gallery with the invitation, meeting minutes and meeting
        /// entries items, starts with the invitation checked and shown on the button, and attaches
        /// the bar manager.
        /// </summary>
        private GalleryDropDown CreateReportsGallery(BarManager manager) 
        {
            GalleryDropDown _dropDownGallery = CreateListBoxGallery();

            #region Define the "Reports" gallery items
            GalleryItem _itemInvitation = new DevExpress.XtraBars.Ribbon.GalleryItem();
            _itemInvitation.Image = Resources.IMReportInvitation32;
            _itemInvitation.Caption = Utils.LocalizedString("DocumentTitleInvitation", Utils.ITStandardStringTable);
            _itemInvitation.Description = "";
            // This Tag string is what updatePageSettings compares with the report name to decide
            // which item to check.
            _itemInvitation.Tag = "IMReportInvitation";
            // The invitation is the initial choice; the button is set to match it below, so
            // gallery and button agree before any settings are applied.
            _itemInvitation.Checked = true;

            GalleryItem _itemMeetingMinutes = new DevExpress.XtraBars.Ribbon.GalleryItem();
            _itemMeetingMinutes.Image = Resources.IMReportMeetingMinutes32;
            _itemMeetingMinutes.Caption = Utils.LocalizedString("DocumentTitleMeetingMinutes", Utils.ITStandardStringTable);
            _itemMeetingMinutes.Description = "";
            _itemMeetingMinutes.Tag = "IMReportMeetingMinutes";

            GalleryItem _itemMeetingEntries = new DevExpress.XtraBars.Ribbon.GalleryItem();
            _itemMeetingEntries.Image = Resources.IMReportMeetingEntries32;
            _itemMeetingEntries.Caption = Utils.LocalizedString("DocumentTitleMeetingEntries", Utils.ITStandardStringTable);
            _itemMeetingEntries.Description = "";
            _itemMeetingEntries.Tag = "IMReportMeetingEntries";

            _dropDownGallery.Gallery.Groups[0].Items.Add(_itemInvitation);
            _dropDownGallery.Gallery.Groups[0].Items.Add(_itemMeetingMinutes);
            _dropDownGallery.Gallery.Groups[0].Items.Add(_itemMeetingEntries);

            ddbReports.Text = _itemInvitation.Caption;
            ddbReports.Image = _itemInvitation.Image;
            ddbReports.Tag = _itemInvitation.Tag;

            // One row per item, so all three report choices are visible in the single column
            // without scrolling.
            _dropDownGallery.Gallery.RowCount = _dropDownGallery.Gallery.Groups[0].Items.Count;
            #endregion
            // Check changes in this gallery are passed to OnReportGalleryItemCheckedChanged.
            _dropDownGallery.Gallery.ItemCheckedChanged += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(OnReportGalleryItemCheckedChanged);
            // The manager is stored on the drop-down.
            _dropDownGallery.Manager = manager;
            return _dropDownGallery;
        }
    
    }	
}
