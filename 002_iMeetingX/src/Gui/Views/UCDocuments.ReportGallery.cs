/*
 * Builds the ribbon drop-down galleries for printer, paper size, orientation, margins, header and
 * footer, and reacts when a report type is picked. Each builder fills the first group of a
 * list-box gallery and checks the item that matches _currentPrintInfo, or a default. It copies
 * that item's look and tag onto its drop-down button, sets one row per item, and only then
 * subscribes the checked-changed handler, so the initial selection is not written back as a
 * change. The printer gallery rebuilds the paper-size gallery, because the sizes listed depend on
 * the printer shown on ddbPrinter. The paper-size and margin builders also reset, and may
 * recreate, the Custom items shared with the page-setup handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using iMeetingX.DataModel;
using iMeetingX.Properties;
using Page = DevExpress.XtraPrinting.Page;
using System.Management;

namespace iMeetingX.Gui.Views
{
    public partial class UCDocuments : RibbonApplicationUserControl
    {
        /// <summary>
        /// Lists the paper sizes of the printer named on ddbPrinter, or a fixed set of seven
        /// standard sizes when the default-printer entry is shown. Every item's Tag is a PaperKind,
        /// which OnPaperSizeGalleryItemCheckedChanged casts back. The caller must set
        /// ddbPrinter.Text first, as CreatePrintersGallery does just before calling this.
        /// </summary>
        GalleryDropDown CreatePageSizeGallery(BarManager manager)
        {
            GalleryDropDown gallery = CreateListBoxGallery();

            PrinterSettings printer = new PrinterSettings();

            GalleryItem defaultItem = null;
            GalleryItem activeItem = null;

            // clear custom item from last printer
            _customPageSizeItem = null;

            // The default-printer entry is recognised by comparing the button text with the same
            // localized string that CreatePrintersGallery uses for that entry's caption.
            String localisedDefaultPrinter = Utils.LocalizedString("IMDefaultPrinter", LOCALE_FILE);
            if (ddbPrinter.Text != localisedDefaultPrinter)
            {
                // User did chose a specific printer
                printer.PrinterName = ddbPrinter.Text;

                // Sizes come from the printer driver. Only seven well-known kinds get a specific
                // image, the rest have none, and an A4 entry becomes the fallback selection.
                foreach (PaperSize paper in printer.PaperSizes)
                {
                    GalleryItem item = new GalleryItem();
                    switch (paper.Kind)
                    {
                        case PaperKind.Letter:
                            item.Image = global::iMeetingX.Properties.Resources.PaperKind_Letter;
                            break;

                        case PaperKind.Legal:
                            item.Image = global::iMeetingX.Properties.Resources.PaperKind_Legal;
                            break;

                        case PaperKind.Executive:
                            item.Image = global::iMeetingX.Properties.Resources.PaperKind_Executive;
                            break;

                        case PaperKind.Tabloid:
                            item.Image = global::iMeetingX.Properties.Resources.PaperKind_Tabloid;
                            break;

                        case PaperKind.A3:
                            item.Image = global::iMeetingX.Properties.Resources.PaperKind_A3;
                            break;

                        case PaperKind.A4:
                            item.Image = global::iMeetingX.Properties.Resources.PaperKind_A4;
                            defaultItem = item;
                            break;

                        case PaperKind.A5:
                            item.Image = global::iMeetingX.Properties.Resources.PaperKind_A5;
                            break;
                    }

                    // The caption is the driver's own paper name, and the description is built
                    // from the reported width and height, which System.Drawing gives in hundredths
                    // of an inch.
                    item.Caption = paper.PaperName;
                    item.Description = localizedPaperSizeString(new Size(paper.Width, paper.Height));
                    item.Tag = paper.Kind;
                    gallery.Gallery.Groups[0].Items.Add(item);

                }
            }
            else
            {
                // Without a specific printer, a fixed list is built from
                // IMPrintInfo.PaperSizeForPaperKind, with A4 as the default.
                Size usPaperSize = IMPrintInfo.PaperSizeForPaperKind(PaperKind.Letter);
                GalleryItem usPaperItem = new GalleryItem();
                usPaperItem.Image = global::iMeetingX.Properties.Resources.PaperKind_Letter;
                usPaperItem.Caption = "Letter";
                usPaperItem.Description = localizedPaperSizeString(new Size(usPaperSize.Width, usPaperSize.Height));
                usPaperItem.Tag = PaperKind.Letter;


                usPaperSize = IMPrintInfo.PaperSizeForPaperKind(PaperKind.Legal);
                GalleryItem legalItem = new GalleryItem();
                legalItem.Image = global::iMeetingX.Properties.Resources.PaperKind_Legal;
                legalItem.Caption = "Legal";
                legalItem.Description = localizedPaperSizeString(new Size(usPaperSize.Width, usPaperSize.Height));
                legalItem.Tag = PaperKind.Legal;

                usPaperSize = IMPrintInfo.PaperSizeForPaperKind(PaperKind.Executive);
                GalleryItem executiveItem = new GalleryItem();
                executiveItem.Image = global::iMeetingX.Properties.Resources.PaperKind_Executive;
                executiveItem.Caption = "Executive";
                executiveItem.Description = localizedPaperSizeString(new Size(usPaperSize.Width, usPaperSize.Height));
                executiveItem.Tag = PaperKind.Executive;


                usPaperSize = IMPrintInfo.PaperSizeForPaperKind(PaperKind.Tabloid);
                GalleryItem tabloidItem = new GalleryItem();
                tabloidItem.Image = global::iMeetingX.Properties.Resources.PaperKind_Tabloid;
                tabloidItem.Caption = "Tabloid";
                tabloidItem.Description = localizedPaperSizeString(new Size(usPaperSize.Width, usPaperSize.Height));
                tabloidItem.Tag = PaperKind.Tabloid;

                usPaperSize = IMPrintInfo.PaperSizeForPaperKind(PaperKind.A3);
                GalleryItem a3Item = new GalleryItem();
                a3Item.Image = global::iMeetingX.Properties.Resources.PaperKind_A3;
                a3Item.Caption = "A3";
                a3Item.Description = localizedPaperSizeString(new Size(usPaperSize.Width, usPaperSize.Height));
                a3Item.Tag = PaperKind.A3;

                usPaperSize = IMPrintInfo.PaperSizeForPaperKind(PaperKind.A4);
                GalleryItem a4Item = new GalleryItem();
                a4Item.Image = global::iMeetingX.Properties.Resources.PaperKind_A4;
                a4Item.Caption = "A4";
                a4Item.Description = localizedPaperSizeString(new Size(usPaperSize.Width, usPaperSize.Height));
                a4Item.Tag = PaperKind.A4;
                defaultItem = a4Item;

                usPaperSize = IMPrintInfo.PaperSizeForPaperKind(PaperKind.A5);
                GalleryItem a5Item = new GalleryItem();
                a5Item.Image = global::iMeetingX.Properties.Resources.PaperKind_A5;
                a5Item.Caption = "A5";
                a5Item.Description = localizedPaperSizeString(new Size(usPaperSize.Width, usPaperSize.Height));
                a5Item.Tag = PaperKind.A5;

                // Items are added in this order, so Letter heads the list and A5 ends it.
                gallery.Gallery.Groups[0].Items.Add(usPaperItem);
                gallery.Gallery.Groups[0].Items.Add(legalItem);
                gallery.Gallery.Groups[0].Items.Add(executiveItem);
                gallery.Gallery.Groups[0].Items.Add(tabloidItem);
                gallery.Gallery.Groups[0].Items.Add(a3Item);
                gallery.Gallery.Groups[0].Items.Add(a4Item);
                gallery.Gallery.Groups[0].Items.Add(a5Item);
            }

            if (_currentPrintInfo != null)
            {
                bool foundInstalledPaperSize = false;

                // Find the current printinfo setting and set this one as active
                PaperSize currentItemSize = IMPrintInfo.GetPaperSize(_currentPrintInfo.PaperName, _currentPrintInfo.PaperSize);
                // Matching uses PaperKind only. The first item whose kind equals the one resolved
                // from the stored paper name and size wins, even if the driver lists several sizes
                // of that kind.
                foreach (GalleryItem item in gallery.Gallery.Groups[0].Items)
                {
                    if (currentItemSize.Kind == (PaperKind)item.Tag)
                    {
                        activeItem = item;
                        item.Checked = true;
                        foundInstalledPaperSize = true;

                        if (currentItemSize.Kind == PaperKind.Custom)
                        {
                            // this kind is cleared when a different printer is selected, thus
                            // we must set it again the description of the item to correctly 
                            // reflect the page size
                            item.Description = localizedPaperSizeString(_currentPrintInfo.PaperSize);
                        }

                        break;
                    }
                }

                // was this one of our standard paper sizes?
                if (!foundInstalledPaperSize)
                {
                    // add it as custom page size, select and leave
                    GalleryItem item = new GalleryItem();
                    item.Image = global::iMeetingX.Properties.Resources.PaperKind_Custom;
                    item.Caption = Utils.LocalizedString("IMCustomPaperSize", LOCALE_FILE);
                    item.Description = localizedPaperSizeString(_currentPrintInfo.PaperSize);
                    item.Tag = PaperKind.Custom;
                    item.Checked = true;
                    activeItem = item;

                    gallery.Gallery.Groups[0].Items.Add(item);

                    // save this item, so we can remove it again next time
                    _customPageSizeItem = item;

                    _lastCustomPageSize = _currentPrintInfo.PaperSize;
                }
            }
            else if (defaultItem != null)
            {
                // With no print info loaded, the A4 item, if there is one, becomes the checked
                // default, and its description is also shown on the button.
                defaultItem.Checked = true;
                activeItem = defaultItem;

                ddbPaperSize.Image = defaultItem.Image;
                ddbPaperSize.Text = defaultItem.Caption;
                ddbPaperSize.Description = defaultItem.Description;
                ddbPaperSize.Tag = defaultItem.Tag;
            }

            // Append the custom page size button item to the popup menu of the gallery item
            gallery.AddItem(bbiCustomPaperSize);

            // The handler is subscribed only after the initial Checked flags are set, so building
            // the gallery records no paper-size change.
            gallery.Gallery.RowCount = gallery.Gallery.Groups[0].Items.Count;
            gallery.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnPaperSizeGalleryItemCheckedChanged);
            gallery.Manager = manager;

            // The button shows whichever item ended up active; with neither a print info nor an A4
            // item, it keeps its previous look.
            if (activeItem != null)
            {
                ddbPaperSize.Text = activeItem.Caption;
                ddbPaperSize.Image = activeItem.Image;
                ddbPaperSize.Tag = activeItem.Tag;
            }

            return gallery;
        }

        /// <summary>
        /// Lists the installed printers found through WMI, preceded by a default-printer entry, and
        /// checks the one named by the print info. Printer icons and the query result are kept in
        /// static fields on UCPrint, so only the first call runs the query and later calls from any
        /// instance reuse it.
        /// </summary>
        GalleryDropDown CreatePrintersGallery(BarManager manager)
        {
            GalleryDropDown gallery = CreateListBoxGallery();

            GalleryItem defaultItem = null;
            GalleryItem activeItem = null;

            try
            {
                String name="";
                ushort status = 0;
                ushort errorState = 0;
                bool defaultPrinter = false;
                short[] capabilities = {};


                if (UCPrint.printerIcons == null)
                {
                    UCPrint.printerIcons = PrinterIcons.GetPrintersWithIcons(manager.Form.Handle);
                }
                IDictionary<string, Icon> printersWithIcons = UCPrint.printerIcons;

                if (UCPrint.printers == null)
                {
                    // Only the five columns read below are requested from Win32_Printer.
                    using (var searcher = new ManagementObjectSearcher("SELECT Name, PrinterStatus, DetectedErrorState, Default, Capabilities from Win32_Printer"))
                    {
                        UCPrint.printers = searcher.Get();
                    }
                }
                try
                {
                    foreach (ManagementObject printer in UCPrint.printers)
                    {
                        // Each pass of this loop reads the same five named values from the
                        // printer, not from the current property.
                        foreach (PropertyData property in printer.Properties)
                        {
                            name = printer.GetPropertyValue("Name") as string;
                            status = (ushort)printer.GetPropertyValue("PrinterStatus");
                            errorState = (ushort)printer.GetPropertyValue("DetectedErrorState");
                            defaultPrinter = (bool)printer.GetPropertyValue("Default");
                            capabilities = (short[])printer.GetPropertyValue("Capabilities");
                        }

                        GalleryItem item = new GalleryItem();

                        // Load icon image from icon dictionary
                        if (printersWithIcons.ContainsKey(name))
                        {
                            item.Image = (Image)printersWithIcons[name].ToBitmap();
                        }
                        else
                        {
                            item.Image = global::iMeetingX.Properties.Resources.Print_32x;
                        }

                        item.Caption = name;
                        // A nonzero detected error state takes precedence over the general status
                        // as the description; each code is used as a key into printerErrorState or
                        // printerStatus.
                        if (errorState > 0)
                        {
                            item.Description = printerErrorState[errorState];
                        }
                        else
                        {
                            item.Description = printerStatus[status];
                        }
                        gallery.Gallery.Groups[0].Items.Add(item);

                        // The system default printer only lends its name to the default entry's
                        // description and is not checked here.
                        if (defaultPrinter)
                        {
                            defaultItem = item;
                        }

                        // An exact match with the stored PrinterName marks the item to check.
                        if (_currentPrintInfo != null && _currentPrintInfo.PrinterName == name)
                        {
                            activeItem = item;
                        }
                    }
                }
                catch (ManagementException e)
                {
                    // WMI failures are written to the console and swallowed, so the gallery still
                    // gets the default-printer entry below.
                    Console.WriteLine(e.Message);
                }
            }
            catch (ManagementException e)
            {
                Console.WriteLine(e.Message);
            }

            // The default entry goes in at index 0, which OnPrinterGalleryItemCheckedChanged
            // relies on when it stores an empty printer name.
            GalleryItem printerDefaultItem = new GalleryItem();
            printerDefaultItem.Image = global::iMeetingX.Properties.Resources.Print32;
            printerDefaultItem.Caption = Utils.LocalizedString("IMDefaultPrinter", LOCALE_FILE);

            if (defaultItem != null)
            {
                printerDefaultItem.Description = defaultItem.Caption;
            }
            // When the stored printer was not found among the listed ones, the default entry is
            // checked instead.
            if (activeItem == null)
            {
                printerDefaultItem.Checked = true;
            }
            else
            {
                activeItem.Checked = true;
            }
            gallery.Gallery.Groups[0].Items.Insert(0, printerDefaultItem);

            // Set before the paper-size gallery is rebuilt, because CreatePageSizeGallery reads
            // this text to decide which printer's sizes to list.
            ddbPrinter.Text = activeItem != null ? activeItem.Caption : printerDefaultItem.Caption.TrimStart();
            ddbPrinter.Image = activeItem != null ? activeItem.Image : printerDefaultItem.Image;

            ddbPaperSize.DropDownControl = CreatePageSizeGallery(manager);

            gallery.Gallery.RowCount = gallery.Gallery.Groups[0].Items.Count;
            gallery.Manager = manager;
            // Subscribed after the checked item is chosen, so building the gallery does not change
            // the print info.
            gallery.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnPrinterGalleryItemCheckedChanged);



            return gallery;
        }

        /// <summary>
        /// Builds the two-item orientation gallery. Landscape is selected only when the print info
        /// says so, and Portrait otherwise, including when no print info is loaded. Tags hold
        /// IMPaperOrientation values, which the handler converts to int.
        /// </summary>
        GalleryDropDown CreateOrientationGallery(BarManager manager)
        {
            GalleryDropDown gallery = CreateListBoxGallery();

            GalleryItem portraitItem = new GalleryItem();
            portraitItem.Image = global::iMeetingX.Properties.Resources.PrintPortrait;
            portraitItem.Caption = Utils.LocalizedString("IMPaperOrientationPortrait", LOCALE_FILE);
            portraitItem.Tag = IMPaperOrientation.Portrait;

            GalleryItem landscapeItem = new GalleryItem();
            landscapeItem.Image = global::iMeetingX.Properties.Resources.PrintLandscape;
            landscapeItem.Caption = Utils.LocalizedString("IMPaperOrientationLandscape", LOCALE_FILE);
            landscapeItem.Tag = IMPaperOrientation.Landscape;

            gallery.Gallery.Groups[0].Items.Add(portraitItem);
            gallery.Gallery.Groups[0].Items.Add(landscapeItem);

            if (_currentPrintInfo != null && _currentPrintInfo.PaperOrientation == IMPaperOrientation.Landscape)
            {
                landscapeItem.Checked = true;
                ddbPaperOrientation.Image = landscapeItem.Image;
                ddbPaperOrientation.Text = landscapeItem.Caption;
                ddbPaperOrientation.Tag = landscapeItem.Tag;
            }
            else
            {
                portraitItem.Checked = true;
                ddbPaperOrientation.Image = portraitItem.Image;
                ddbPaperOrientation.Text = portraitItem.Caption;
                ddbPaperOrientation.Tag = portraitItem.Tag;
            }

            gallery.Gallery.RowCount = gallery.Gallery.Groups[0].Items.Count;
            gallery.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnOrientationGalleryItemCheckedChanged);
            gallery.Manager = manager;

            return gallery;
        }

        /// <summary>
        /// Builds the margins gallery with four presets, plus a Custom item when the print info
        /// uses custom margins. Without a print info, Narrow is selected.
        /// </summary>
        GalleryDropDown CreateMarginsGallery(BarManager manager)
        {
            GalleryDropDown gallery = CreateListBoxGallery();

            GalleryItem activeItem = null;

            //Add active margins if current print info is set
            IMPageMargins currentPageMargins = IMPageMargins.Narrow;
            if (_currentPrintInfo != null)
            {
                currentPageMargins = _currentPrintInfo.PageMargins;
            }

            // clear custom item from last document
            _customMarginsItem = null;

            GalleryItem normalItem = new GalleryItem();

            normalItem.Image = global::iMeetingX.Properties.Resources.PageMarginsNormal;
            normalItem.Caption = localizedStringForMargin(IMPageMargins.Normal);
            // Each preset's description is formatted from the margins that
            // IMPrintInfo.MarginsForPageMargin supplies for it.
            normalItem.Description = localizedMarginStringForMargin(IMPageMargins.Normal, IMPrintInfo.MarginsForPageMargin(IMPageMargins.Normal));
            normalItem.Tag = IMPageMargins.Normal;

            GalleryItem narrowItem = new GalleryItem();
            narrowItem.Image = global::iMeetingX.Properties.Resources.PageMarginsNarrow;
            narrowItem.Caption = localizedStringForMargin(IMPageMargins.Narrow);
            narrowItem.Description = localizedMarginStringForMargin(IMPageMargins.Narrow, IMPrintInfo.MarginsForPageMargin(IMPageMargins.Narrow));
            narrowItem.Tag = IMPageMargins.Narrow;

            GalleryItem moderateItem = new GalleryItem();
            moderateItem.Image = global::iMeetingX.Properties.Resources.PageMarginsModerate;
            moderateItem.Caption = localizedStringForMargin(IMPageMargins.Moderate);
            moderateItem.Description = localizedMarginStringForMargin(IMPageMargins.Moderate, IMPrintInfo.MarginsForPageMargin(IMPageMargins.Moderate));
            moderateItem.Tag = IMPageMargins.Moderate;

            GalleryItem wideItem = new GalleryItem();
            wideItem.Image = global::iMeetingX.Properties.Resources.PageMarginsWide;
            wideItem.Caption = localizedStringForMargin(IMPageMargins.Wide);
            wideItem.Description = localizedMarginStringForMargin(IMPageMargins.Wide, IMPrintInfo.MarginsForPageMargin(IMPageMargins.Wide));
            wideItem.Tag = IMPageMargins.Wide;

            gallery.Gallery.Groups[0].Items.Add(normalItem);
            gallery.Gallery.Groups[0].Items.Add(narrowItem);
            gallery.Gallery.Groups[0].Items.Add(moderateItem);
            gallery.Gallery.Groups[0].Items.Add(wideItem);

            // The button setup after this switch reads activeItem, which these cases set.
            switch (currentPageMargins)
            {
                case IMPageMargins.Normal:
                    normalItem.Checked = true;
                    activeItem = normalItem;
                    break;
                case IMPageMargins.Narrow:
                    narrowItem.Checked = true;
                    activeItem = narrowItem;
                    break;
                case IMPageMargins.Moderate:
                    moderateItem.Checked = true;
                    activeItem = moderateItem;
                    break;
                case IMPageMargins.Wide:
                    wideItem.Checked = true;
                    activeItem = wideItem;
                    break;
                // Custom can only come from a loaded print info, since the fallback is Narrow, so
                // _currentPrintInfo is set here.
                case IMPageMargins.Custom:
                    // save these margins, so we can remove it again next time
                    _lastCustomMargins = _currentPrintInfo.Margins;
                    _customMarginsItem = new GalleryItem();
                    _customMarginsItem.Image = global::iMeetingX.Properties.Resources.PageMarginsCustom;
                    _customMarginsItem.Caption = localizedStringForMargin(IMPageMargins.Custom);
                    _customMarginsItem.Description = localizedMarginStringForMargin(IMPageMargins.Custom, _lastCustomMargins);
                    _customMarginsItem.Tag = IMPageMargins.Custom;
                    _customMarginsItem.Checked = true;
                    gallery.Gallery.Groups[0].Items.Add(_customMarginsItem);
                    activeItem = _customMarginsItem;
                    break;
            }
            ddbPageMargins.Image = activeItem.Image;
            // The button caption uses a separate button string for the margin type rather than the
            // item caption.
            ddbPageMargins.Text = this.localizedButtonStringForMargin((IMPageMargins)activeItem.Tag);
            ddbPageMargins.Tag = activeItem.Tag;

            // Append the custom margins button item to the popup menu of the gallery item
            gallery.AddItem(bbiCustomPageMargins);

            gallery.Gallery.RowCount = gallery.Gallery.Groups[0].Items.Count;
            gallery.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnMarginsGalleryItemCheckedChanged);
            gallery.Manager = manager;

            return gallery;
        }

        /// <summary>
        /// Builds the header gallery with None and one-, two- and three-column layouts. None is
        /// always the item checked and shown on the button, since this code does not read the print
        /// info. The noneItem variable is reused for each entry.
        /// </summary>
        GalleryDropDown CreateHeaderGallery(BarManager manager)
        {
            GalleryDropDown gallery = CreateListBoxGallery();

            GalleryItem activeItem = null;

            GalleryItem noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperHeaderNone;
            noneItem.Caption = Utils.LocalizedString("IMPageHeaderNone", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.None;
            noneItem.Checked = true;
            activeItem = noneItem;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperHeaderOne;
            noneItem.Caption = Utils.LocalizedString("IMPageHeaderOneColumn", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.OneColumn;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperHeaderTwo;
            noneItem.Caption = Utils.LocalizedString("IMPageHeaderTwoColumns", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.TwoColumn;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperHeaderThree;
            noneItem.Caption = Utils.LocalizedString("IMPageHeaderThreeColumns", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.ThreeColumn;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            ddbHeader.Text = activeItem.Caption;
            ddbHeader.Image = activeItem.Image;
            ddbHeader.Tag = activeItem.Tag;

            // Append the edit header button item to the popup menu of the gallery item
            gallery.AddItem(bbiEditHeader);

            gallery.Gallery.RowCount = gallery.Gallery.Groups[0].Items.Count;
            gallery.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnHeaderGalleryItemCheckedChanged);
            gallery.Manager = manager;

            return gallery;
        }
        /// <summary>
        /// Footer counterpart of CreateHeaderGallery, with footer images and captions and the same
        /// IMPageHeaderFooterTypes tags.
        /// </summary>
        GalleryDropDown CreateFooterGallery(BarManager manager)
        {
            GalleryDropDown gallery = CreateListBoxGallery();

            GalleryItem activeItem = null;

            GalleryItem noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperFooterNone;
            noneItem.Caption = Utils.LocalizedString("IMPageFooterNone", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.None;
            noneItem.Checked = true;
            activeItem = noneItem;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperFooterOne;
            noneItem.Caption = Utils.LocalizedString("IMPageFooterOneColumn", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.OneColumn;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperFooterTwo;
            noneItem.Caption = Utils.LocalizedString("IMPageFooterTwoColumns", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.TwoColumn;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            noneItem = new GalleryItem();
            noneItem.Image = global::iMeetingX.Properties.Resources.PaperFooterThree;
            noneItem.Caption = Utils.LocalizedString("IMPageFooterThreeColumns", LOCALE_FILE);
            noneItem.Tag = IMPageHeaderFooterTypes.ThreeColumn;
            gallery.Gallery.Groups[0].Items.Add(noneItem);

            ddbFooter.Text = activeItem.Caption;
            ddbFooter.Image = activeItem.Image;
            ddbFooter.Tag = activeItem.Tag;

            // Append the edit footer button item to the popup menu of the gallery item
            gallery.AddItem(bbiEditFooter);

            gallery.Gallery.RowCount = gallery.Gallery.Groups[0].Items.Count;
            gallery.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnFooterGalleryItemCheckedChanged);
            gallery.Manager = manager;

            return gallery;
        }

        /// <summary>
        /// Switches the page-setup view to the print info of the report type picked in the report
        /// gallery; item tags hold that type as a string.
        /// </summary>
        private void OnReportGalleryItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            if (_initialization)
            {
                // ensure we do not do anything while _initialization is running
                return;
            }

            if (e.Item.Checked == false)
            {
                // only called when new item is selected
                return;
            }

            // Get selected document type
            IMProject proj = MainForm.CurrentProject;
            string docType = (string)e.Item.Tag;
            IMPrintInfo info = proj.PrintInfoForReport(docType);

            // CurrentPrintInfo is assigned only when the project returns a different object, so
            // picking the report already shown leaves it untouched.
            if (info != _currentPrintInfo)
            {
                CurrentPrintInfo = info;
            }
        }
    }
}
