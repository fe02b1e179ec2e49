/*
 * Handles the ribbon and flyout controls that edit the current print info's page setup and content
 * options, plus the print preview's zoom and scrolling. Nearly every editing handler follows one
 * pattern. It returns while _initialization is set or no _currentPrintInfo is loaded, and skips
 * unchecked gallery items or unchanged values. Otherwise it writes the property by name through
 * Project.ChangePrintInfoValue and labels the resulting undo step with a localized action name.
 * Zoom values move between the track bar, the zoom text box and printControl1, with _updateZoom
 * breaking the loop between them, and reportGenerationTimer_Tick loads the current report into the
 * preview when the timer fires.
 */
using iMeetingX.Gui.Views;
using System;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using System.Management;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms.VisualStyles;

namespace iMeetingX.Gui.Views
{
	public partial class UCDocuments : RibbonApplicationUserControl
	{
		/// <summary>
		/// Records the printer picked in the printer gallery; unchecking the previous item raises
		/// this event too, which is why only a newly checked item is acted on.
		/// </summary>
		private void OnPrinterGalleryItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			if (e.Item.Checked == false)
				return;
		
			// The first item of the first group is the default-printer entry that
			// CreatePrintersGallery inserts at index 0. Picking it stores an empty name, while any
			// other item stores its caption with leading whitespace removed.
			this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PrinterName", e.Item == e.Gallery.Groups[0].Items[0] ? "" : e.Item.Caption.TrimStart());
			// Called after the change so the undo entry just recorded carries this label.
			this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoPrinter", LOCALE_FILE));
		}

		/// <summary>
		/// Applies the paper kind picked in the paper-size gallery; every item's Tag holds a
		/// PaperKind.
		/// </summary>
		private void OnPaperSizeGalleryItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			if (e.Item.Checked == false)
				return;

			System.Drawing.Printing.PaperKind kind = (System.Drawing.Printing.PaperKind)e.Item.Tag;
			// Selecting Custom also restores the last custom size, so kind and size are written
			// inside one undo group and a single undo reverts both.
			if (kind == System.Drawing.Printing.PaperKind.Custom)
			{
				this._currentPrintInfo.Project.UndoManager.BeginUndoGrouping();
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PaperKind", kind);
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PaperSize", this._lastCustomPageSize);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoPaperSize", LOCALE_FILE));
				this._currentPrintInfo.Project.UndoManager.EndUndoGrouping();
			}
			else
			{
				// Standard kinds change only PaperKind, as a single undo step.
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PaperKind", kind);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoPaperSize", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Applies a margin preset picked in the margins gallery, whose item tags hold
		/// IMPageMargins values.
		/// </summary>
		private void OnMarginsGalleryItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			if (e.Item.Checked == false)
				return;

			DataModel.IMPageMargins m = (DataModel.IMPageMargins)e.Item.Tag;
			// As with paper size, Custom also restores _lastCustomMargins, grouped with the preset
			// change so one undo reverts both.
			if (m == DataModel.IMPageMargins.Custom)
			{
				this._currentPrintInfo.Project.UndoManager.BeginUndoGrouping();
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PageMargins", m);
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "Margins", this._lastCustomMargins);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoMargins", LOCALE_FILE));
				this._currentPrintInfo.Project.UndoManager.EndUndoGrouping();
			}
			else
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PageMargins", (int)e.Item.Tag);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoMargins", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Stores the orientation held in the item's Tag, passed on as an int.
		/// </summary>
		private void OnOrientationGalleryItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			if (e.Item.Checked == false)
				return;
		
			this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PaperOrientation", (int)e.Item.Tag);
			this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoPaperOrientation", LOCALE_FILE));
		}

		/// <summary>
		/// Stores the header layout held in the item's Tag, passed on as an int.
		/// </summary>
		private void OnHeaderGalleryItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			if (e.Item.Checked == false)
				return;
		
			this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "HeaderType", (int)e.Item.Tag);
			this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoHeaderType", LOCALE_FILE));
		}

		/// <summary>
		/// Footer counterpart of the header handler above.
		/// </summary>
		private void OnFooterGalleryItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			if (e.Item.Checked == false)
				return;

			this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "FooterType", (int)e.Item.Tag);
			this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoFooterType", LOCALE_FILE));
		}

		/// <summary>
		/// Opens the printer's properties dialog, owned by the hosting form. A new PrinterSettings
		/// targets the system default printer, so the name is only overridden when the print info
		/// names a specific printer; an empty name keeps the default.
		/// </summary>
		private void hlblPrinterSetup_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
			if (!string.IsNullOrEmpty(this._currentPrintInfo.PrinterName))
				ps.PrinterName = this._currentPrintInfo.PrinterName;
			Utils.ShowPrinterProperties(this.FindForm().Handle, ps);
		}

		/// <summary>
		/// Copies the pressed state of the show-margins toggle into the preview and repaints it.
		/// </summary>
		private void bbiShowMargins_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.printControl1.ShowPageMargins = this.bbiShowMargins.Down;
			this.printControl1.Refresh();
		}

		private void zoomTrackBarControl1_EditValueChanged(object sender, EventArgs e)
		{
			// Set while printControl1_ZoomChanged pushes the preview's zoom back into the editors;
			// returning here keeps that update from feeding back into the preview.
			if(this._updateZoom)
				return;
			this.zoomTextEdit.EditValue = this.GetZoomValue();
		}

		/// <summary>
		/// Maps a track bar position to a zoom percentage with two linear pieces. Positions up to
		/// 40 cover 10–100 %, and each position above 40 adds 10 %. With integer arithmetic, 20
		/// gives 10 + 90*20/40 = 55, and 60 gives 100 + 400*20/40 = 300.
		/// </summary>
		private int GetZoomValue()
		{
			int value = this.zoomTrackBarControl1.Value;
			if (value <= 40) 
				return 10 + (90*value / 40);
		        return 100 + (400 * (value-40) / 40);
		}

		/// <summary>
		/// Inverse of GetZoomValue, clamped to positions 0–80. Integer division truncates: 55 maps
		/// back to 20, 57 also gives 47*40/90 = 20, and 300 gives 200*40/400 + 40 = 60. Zooms under
		/// 10 clamp to 0 and those over 500 clamp to 80.
		/// </summary>
		private int ZoomValueToValue(int zoomValue)
		{
			if (zoomValue < 100)
				return Math.Min(80, Math.Max(0, (zoomValue - 10) * 40 / 90));
			return Math.Min(80, Math.Max(0, (zoomValue - 100) * 40 / 400 + 40));
		}

		/// <summary>
		/// Hides each preview scroll bar when the control is larger than the zoomed page in that
		/// direction, and otherwise lets it appear automatically. With no printing system loaded,
		/// both bars are hidden.
		/// </summary>
		private void UpdateScrollBarVisibility()
		{
			if (this.printControl1.PrintingSystem == null)
			{
				this.printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Hidden;
				this.printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Hidden;
				return;
			}
			System.Drawing.Rectangle r = this.printControl1.PrintingSystem.PageBounds;
			// Page bounds are scaled by the zoom factor and reduced by 5, so a page that only just
			// overflows still hides the bar. For example, a width of 850 at zoom 0.5 gives 420,
			// and any control wider than 420 hides the horizontal bar.
			r.Width = (int)(r.Width * this.printControl1.Zoom) - 5;
			r.Height = (int)(r.Height * this.printControl1.Zoom) - 5;

			if (this.printControl1.Width > r.Width)
				this.printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Hidden;
			else
				this.printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
			if (this.printControl1.Height > r.Height)
				this.printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Hidden;
			else
				this.printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
		}

		/// <summary>
		/// Applies a percentage typed into the text box. It moves the track bar to match, releases
		/// the zoom button, switches the preview to its default page view and sets Zoom as a
		/// fraction, so 150 becomes 1.5f.
		/// </summary>
		private void zoomTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			if(this._updateZoom)
				return;
			// Text that does not parse as an integer throws here and is swallowed, so the preview
			// zoom stays as it was.
			try
			{
				int zoom = Int32.Parse(this.zoomTextEdit.EditValue.ToString());
				this.zoomTrackBarControl1.Value = this.ZoomValueToValue(zoom);
				this.bbiZoom.Down = false;
				this.printControl1.SetPageView(DevExpress.XtraPrinting.PageViewModes.Default);
				this.printControl1.Zoom = 0.01f * zoom;
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// SelectedPageIndex is zero-based, while the page box shows one-based numbers.
		/// </summary>
		private void printControl1_SelectedPageChanged(object sender, EventArgs e)
		{
			this.bbiCurrentPage.EditValue = this.printControl1.SelectedPageIndex + 1;
		}

		private void printControl1_SizeChanged(object sender, EventArgs e)
		{
			this.UpdateScrollBarVisibility();
		}

		/// <summary>
		/// Shows the preview's zoom in the text box as a whole percentage rounded down, so a zoom
		/// of 0.756 shows 75. The _updateZoom flag keeps that write from re-entering
		/// zoomTextEdit_EditValueChanged, and the finally block clears the flag even if the update
		/// throws.
		/// </summary>
		private void printControl1_ZoomChanged(object sender, EventArgs e)
		{
			this._updateZoom = true;
			try
			{
				this.zoomTextEdit.EditValue = Math.Floor(this.printControl1.Zoom*100);
				this.UpdateScrollBarVisibility();
			}
			finally
			{
				this._updateZoom = false;
			}
		}

		/// <summary>
		/// The timer disables itself first, so each time it is enabled it refreshes the preview
		/// only once.
		/// </summary>
		private void reportGenerationTimer_Tick(object sender, EventArgs e)
		{
			this.reportGenerationTimer.Enabled = false;
			if (this._currentReport != null)
			{
				// Attaches the report's printing system and resets the zoom controls to whole-page
				// view with one page shown, before the document is built.
				this.printControl1.PrintingSystem = this._currentReport.PrintingSystem;
				this.printControl1.ShowPageMargins = false;
				this.bbiZoomToWholePage.Checked = true;
				this.bbiZoomToPageWidth.Checked = false;
				this.bbiZoom.ImageOptions.Image = this.bbiZoomToWholePage.ImageOptions.Image;
				this.bbiZoom.Tag = this.bbiZoomToWholePage.Tag;
				this.bbiZoom.Down = true;
				this.printControl1.SetPageView(1, 1);
				// The pages are built before Pages.Count is read, so the caption and next-page
				// button use the built count. The localized format's %i placeholder is turned into
				// {0} for string.Format.
				this._currentReport.CreateDocument(false);
				this.bbiPageCount.Caption = string.Format(Utils.LocalizedString("PageCountFormat", LOCALE_FILE).Replace("%i", "{0}"), this._currentReport.Pages.Count); 
				this.bbiNextPage.Enabled = this.printControl1.SelectedPageIndex + 1 < this._currentReport.Pages.Count;
			}
			else
			{
				// With no report loaded, the preview is detached from any document and repainted
				// empty.
				this.printControl1.PrintingSystem = null;
				this.printControl1.Document = null;
				this.printControl1.Refresh();
			}
		}

		/// <summary>
		/// Switches the paper size to Custom and opens the custom-size flyout. The Custom gallery
		/// item is created only when none exists; CreatePageSizeGallery clears _customPageSizeItem
		/// when it rebuilds, so a rebuilt gallery gets a fresh item.
		/// </summary>
		private void bbiCustomPaperSize_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this._customPageSizeItem == null)
			{
				this._customPageSizeItem = new GalleryItem();
				this._customPageSizeItem.Image = iMeetingX.Properties.Resources.PaperKind_Custom;
				this._customPageSizeItem.Caption = Utils.LocalizedString("IMCustomPaperSize", LOCALE_FILE);
				this._customPageSizeItem.Description = this.localizedPaperSizeString(this._currentPrintInfo.PaperSize);
				this._customPageSizeItem.Tag = System.Drawing.Printing.PaperKind.Custom;
				this._customPageSizeItem.Checked = true;
				GalleryDropDown gdd = (GalleryDropDown)ddbPaperSize.DropDownControl;
				gdd.Gallery.Groups[0].Items.Add(this._customPageSizeItem);
				// The row count follows the item count so the new entry gets its own row.
				gdd.Gallery.RowCount = gdd.Gallery.Groups[0].Items.Count;
				this.ddbPaperSize.Image = this._customPageSizeItem.Image;
				this.ddbPaperSize.Text = this._customPageSizeItem.Caption;
				this.ddbPaperSize.Description = this._customPageSizeItem.Description;
				this.ddbPaperSize.Tag = this._customPageSizeItem.Tag;
				// Kept so that picking Custom in the gallery later restores this size.
				this._lastCustomPageSize = this._currentPrintInfo.PaperSize;
			}

			// An undo step is recorded only when the kind actually changes.
			if (this._currentPrintInfo.PaperKind != System.Drawing.Printing.PaperKind.Custom)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PaperKind", System.Drawing.Printing.PaperKind.Custom);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoPaperSize", LOCALE_FILE));
			}
		
			// The editors show display units, while the stored size is in hundredths of an inch.
			this.edtPageWidth.EditValue = this.hundrethsOfAnInchToDisplay(this._currentPrintInfo.PaperSize.Width);
			this.edtPageHeight.EditValue = this.hundrethsOfAnInchToDisplay(this._currentPrintInfo.PaperSize.Height);
			this.fpCustomPageSize.ShowBeakForm();
		}

		/// <summary>
		/// Margin counterpart of bbiCustomPaperSize_ItemClick. It creates the Custom margins item
		/// when none exists, switches PageMargins to Custom if needed, loads the four margin
		/// editors and shows the flyout.
		/// </summary>
		private void bbiCustomPageMargins_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this._customMarginsItem == null)
			{
				// Taken before the item is built because the item's description is formatted from
				// these margins.
				this._lastCustomMargins = this._currentPrintInfo.Margins;
				this._customMarginsItem = new GalleryItem();
				this._customMarginsItem.Image = iMeetingX.Properties.Resources.PageMarginsCustom;
				this._customMarginsItem.Caption = localizedStringForMargin(DataModel.IMPageMargins.Custom);
				this._customMarginsItem.Description = localizedMarginStringForMargin(DataModel.IMPageMargins.Custom, this._lastCustomMargins);
				this._customMarginsItem.Tag = DataModel.IMPageMargins.Custom;
				this._customMarginsItem.Checked = true;
				GalleryDropDown gdd = (GalleryDropDown)ddbPageMargins.DropDownControl;
				gdd.Gallery.Groups[0].Items.Add(this._customMarginsItem);
				gdd.Gallery.RowCount = gdd.Gallery.Groups[0].Items.Count;
				this.ddbPageMargins.Image = this._customMarginsItem.Image;
				this.ddbPageMargins.Text = this._customMarginsItem.Caption;
				this.ddbPageMargins.Tag = this._customMarginsItem.Tag;
			}

			if (this._currentPrintInfo.PageMargins != DataModel.IMPageMargins.Custom)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PageMargins", DataModel.IMPageMargins.Custom);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoMargins", LOCALE_FILE));
			}

			this.edtMarginTop.EditValue = this.hundrethsOfAnInchToDisplay(this._currentPrintInfo.MarginTop);
			this.edtMarginBottom.EditValue = this.hundrethsOfAnInchToDisplay(this._currentPrintInfo.MarginBottom);
			this.edtMarginLeft.EditValue = this.hundrethsOfAnInchToDisplay(this._currentPrintInfo.MarginLeft);
			this.edtMarginRight.EditValue = this.hundrethsOfAnInchToDisplay(this._currentPrintInfo.MarginRight);
			this.fpPageMargins.ShowBeakForm();
		}

		/// <summary>
		/// Points the shared header/footer editor at the header of the current print info and
		/// anchors the flyout to the header drop-down. An open flyout is hidden first, so it is
		/// shown again at its new owner.
		/// </summary>
		private void bbiEditHeader_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.fpHeaderFooter.Visible)
				this.fpHeaderFooter.HideBeakForm();

			this.imHeaderFooterEdit1.SetCurrentPrintInfo(this._currentPrintInfo, Gui.Controls.IMHeaderFooterEditType.Header);
			this.fpHeaderFooter.OwnerControl = this.ddbHeader;
			this.fpHeaderFooter.ShowBeakForm();
		}

		/// <summary>
		/// Same as the header case, but for the footer and anchored to the footer drop-down.
		/// </summary>
		private void bbiEditFooter_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.fpHeaderFooter.Visible)
				this.fpHeaderFooter.HideBeakForm();

			this.imHeaderFooterEdit1.SetCurrentPrintInfo(this._currentPrintInfo, Gui.Controls.IMHeaderFooterEditType.Footer);
			this.fpHeaderFooter.OwnerControl = this.ddbFooter;
			this.fpHeaderFooter.ShowBeakForm();
		}

		/// <summary>
		/// Writes a new page width and keeps the current height. Size equality compares both
		/// dimensions, so a value that converts to the stored width records no undo step.
		/// </summary>
		private void edtPageWidth_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;

			float value = Convert.ToSingle(((SpinEdit) sender).EditValue);
			System.Drawing.Size s = new System.Drawing.Size(this.displayToHundrethsOfAnInch(value), this._currentPrintInfo.PaperSize.Height);
			if (s.Equals(this._currentPrintInfo.PaperSize) == false)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PaperSize", s);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoPaperSize", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Height counterpart of edtPageWidth_Validated, keeping the current width.
		/// </summary>
		private void edtPageHeight_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;

			float value = Convert.ToSingle(((SpinEdit) sender).EditValue);
			System.Drawing.Size s = new System.Drawing.Size(this._currentPrintInfo.PaperSize.Width, this.displayToHundrethsOfAnInch(value));
			if (s.Equals(this._currentPrintInfo.PaperSize) == false)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "PaperSize", s);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoPaperSize", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Converts the edited top margin to hundredths of an inch and records it only when it
		/// differs, so leaving the editor unchanged adds nothing to the undo history; the other
		/// three margin handlers work the same way.
		/// </summary>
		private void edtMarginTop_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;

			float value = Convert.ToSingle(((SpinEdit) sender).EditValue);
			int margin = this.displayToHundrethsOfAnInch(value);
			if (this._currentPrintInfo.MarginTop != margin)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "MarginTop", margin);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoMarginTop", LOCALE_FILE));
			}
		}

		private void edtMarginBottom_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;

			float value = Convert.ToSingle(((SpinEdit) sender).EditValue);
			int margin = displayToHundrethsOfAnInch(value);
			if (this._currentPrintInfo.MarginBottom != margin)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "MarginBottom", margin);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoMarginBottom", LOCALE_FILE));
			}
		}

		private void edtMarginLeft_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;

			float value = Convert.ToSingle(((SpinEdit) sender).EditValue);
			int margin = displayToHundrethsOfAnInch(value);
			if (this._currentPrintInfo.MarginLeft != margin)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "MarginLeft", margin);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoMarginLeft", LOCALE_FILE));
			}
		}

		private void edtMarginRight_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;

			float value = Convert.ToSingle(((SpinEdit) sender).EditValue);
			int margin = displayToHundrethsOfAnInch(value);
			if (this._currentPrintInfo.MarginRight != margin)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "MarginRight", margin);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoMarginRight", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Title is compared with the editor's value through object Equals, and only a differing
		/// value is written.
		/// </summary>
		private void edtTitle_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;

			 if (this._currentPrintInfo.Title.Equals(this.edtTitle.EditValue) == false)
			 {
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "Title", this.edtTitle.EditValue);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoTitle", LOCALE_FILE));
			 }
		}

		/// <summary>
		/// The editor value is converted to an unsigned start number before it is compared with
		/// CustomPageNumberStart.
		/// </summary>
		private void edtPageNumberStart_Validated(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			uint value = Convert.ToUInt32(this.edtPageNumberStart.EditValue);
			if (this._currentPrintInfo.CustomPageNumberStart != value)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "CustomPageNumberStart", value);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoCustomPageNumberStart", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Stores the selected font family name when it differs from the current one.
		/// </summary>
		private void edtFontFamily_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			string ff = (string) this.edtFontFamily.SelectedItem;
			if (this._currentPrintInfo.FontFamily.Equals(ff) == false)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "FontFamily", ff);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoFontFamily", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Stores the picked color as HighlightColor when it differs from the current one.
		/// </summary>
		private void edtAccentColor_ColorChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			System.Drawing.Color c = this.edtAccentColor.Color;
			if (this._currentPrintInfo.HighlightColor.Equals(c) == false)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "HighlightColor", c);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoHighlightColor", LOCALE_FILE));
			}
		}

		/// <summary>
		/// The show-participants and show-IDs boxes each map to one boolean flag and follow the
		/// same compare-then-change pattern.
		/// </summary>
		private void cbShowParticipants_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
			if (this._currentPrintInfo.DrawsParticipants != c)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "DrawsParticipants", c);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsParticipants", LOCALE_FILE));
			}
		}

		private void cbShowParticipantIds_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as CheckEdit).Checked;
			if (this._currentPrintInfo.DrawsParticipantsIds != c)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "DrawsParticipantsIds", c);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsParticipantsIds", LOCALE_FILE));
			}
		}

		/// <summary>
		/// The normal and simple list boxes act as a pair of exclusive options for
		/// ParticipantsRenderMode. Checking one clears the other, and unchecking one checks the
		/// other.
		/// </summary>
		private void cbNormalParticipantsList_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as CheckEdit).Checked;
			DataModel.IMParticipantsRenderMode m = (c ? DataModel.IMParticipantsRenderMode.Normal : DataModel.IMParticipantsRenderMode.Simple);
			// Raising _initialization while flipping the partner box makes the partner's
			// CheckedChanged handler return early, so it neither flips this box back nor records a
			// second change.
			_initialization = true;
			this.cbSimpleParticipantsList.Checked = !c;
			_initialization = false;
			if (this._currentPrintInfo.ParticipantsRenderMode != m)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "ParticipantsRenderMode", m);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoParticipantsRenderMode", LOCALE_FILE));
			}
		}

		/// <summary>
		/// Mirror of cbNormalParticipantsList_CheckedChanged with the two modes swapped.
		/// </summary>
		private void cbSimpleParticipantsList_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as CheckEdit).Checked;
			DataModel.IMParticipantsRenderMode m = (c ? DataModel.IMParticipantsRenderMode.Simple : DataModel.IMParticipantsRenderMode.Normal);
			_initialization = true;
			this.cbNormalParticipantsList.Checked = !c;
			_initialization = false;
			if (this._currentPrintInfo.ParticipantsRenderMode != m)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "ParticipantsRenderMode", m);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoParticipantsRenderMode", LOCALE_FILE));
			}
		}

		/// <summary>
		/// The objective and agenda boxes from here on each map one-to-one onto a boolean print
		/// info flag.
		/// </summary>
		private void cbShowObjectives_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
			if (this._currentPrintInfo.DrawsObjectives != c)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "DrawsObjectives", c);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsObjectives", LOCALE_FILE));
			}
		}

		private void cbShowObjectivesIds_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
			if (this._currentPrintInfo.DrawsObjectivesIds != c)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "DrawsObjectivesIds", c);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsObjectivesIds", LOCALE_FILE));
			}
		}

		private void cbShowAgenda_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
			if (this._currentPrintInfo.DrawsAgenda != c)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "DrawsAgenda", c);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsAgenda", LOCALE_FILE));
			}
		}

		private void cbShowAgendaIds_CheckedChanged(object sender, EventArgs e)
		{
			if(_initialization)
				return;
			if (this._currentPrintInfo == null)
				return;
			bool c = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
			if (this._currentPrintInfo.DrawsAgendaIds != c)
			{
				this._currentPrintInfo.Project.ChangePrintInfoValue(this._currentPrintInfo, "DrawsAgendaIds", c);
				this._currentPrintInfo.Project.UndoManager.SetActionName(Utils.LocalizedString("ITUndoActionSetPrintInfoDrawsAgendaIds", LOCALE_FILE));
			}
		}
	}
}
