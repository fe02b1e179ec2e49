/*
 * Maps the display name of each item in the Windows Printers shell folder to a copy of its shell
 * icon. It gets the desktop folder, finds the Printers folder's ID list, binds to that folder's
 * IShellFolder and enumerates its non-folder items. For each item it fetches the display name,
 * builds an absolute ID list and asks SHGetFileInfo for the icon with overlays. Nested try/finally
 * blocks release the COM objects and free the ID lists in the reverse order they were obtained.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace iMeetingX
{
    public static class PrinterIcons
    {
        public static Dictionary<string, Icon> GetPrintersWithIcons(IntPtr hwndOwner)
        {
            // Stays empty if the Printers folder location cannot be obtained or the folder holds
            // no items.
            var result = new Dictionary<string, Icon>();

            var pDesktopFolder = Shell32.GetDesktopFolder();

            try
            {
                IntPtr pPrinters;
                // A return of 0 (S_OK) means success; pPrinters is then owned here and freed in
                // the finally block around the binding code.
                if (Shell32.SHGetFolderLocation(hwndOwner, (int)Shell32.CSIDL.CSIDL_PRINTERS, IntPtr.Zero, 0, out pPrinters) == 0)
                {
                    try
                    {
                        // One buffer is reused for every printer; its 260-character capacity is
                        // passed to StrRetToBuf as the buffer size.
                        var printerFoldername = new StringBuilder(260);

                        Guid IID_IShellFolder = Shell32.IID_IShellFolder;

                        /* Get a pointer to the IShellFolder interface of the Printers folder. */
                        IntPtr pUnknown;
                        // pUnknown receives the Printers folder's interface pointer, which is
                        // wrapped as a runtime object on the next line.
                        pDesktopFolder.BindToObject(pPrinters, IntPtr.Zero, ref IID_IShellFolder, out pUnknown);

                        var printerFolder = Marshal.GetTypedObjectForIUnknown(pUnknown, Shell32.ShellFolderType);
                        try
                        {
                            var iPrintersFolder = (Shell32.IShellFolder)printerFolder;

                            /* Enumerate the contents of the Printers folder */
                            IntPtr pEnumPrinters;
                            iPrintersFolder.EnumObjects(hwndOwner, Shell32.ESHCONTF.SHCONTF_NONFOLDERS, out pEnumPrinters);

                            var printerEnum = Marshal.GetTypedObjectForIUnknown(pEnumPrinters, Shell32.EnumIDListType);
                            try
                            {
                                var iPrinterEnum = (Shell32.IEnumIDList)printerEnum;

                                var printer = new IntPtr[1];
                                int fetched;
                                // Next returns 0 with fetched equal to 1 for each item, and the
                                // loop stops on any other result; each returned ID list is
                                // relative to the Printers folder.
                                while (iPrinterEnum.Next(1, printer, out fetched) == 0 && fetched == 1)
                                {
                                    Shell32.STRRET name;

                                    /* Printer's name, either relative or absolute pident. */
                                    iPrintersFolder.GetDisplayNameOf(printer[0], Shell32.ESHGDN.SHGDN_NORMAL, out name);

                                    /* Put the printer's name in a usable string */
                                    if (Shell32.StrRetToBuf(ref name, printer[0], printerFoldername, (uint)printerFoldername.Capacity) == 0)
                                    {
                                        /* Full path needed to obtain icons of network printers */
                                        var fullpath = Shell32.ILCombine(pPrinters, printer[0]);

                                        var printerName = printerFoldername.ToString();

                                        Shell32.SHFILEINFO sh = new Shell32.SHFILEINFO();

                                        /* Grab the printer's icon */
                                        Shell32.SHGetFileInfo(
                                            fullpath,
                                            0,
                                            out sh,
                                            (uint)Marshal.SizeOf(sh),
                                            Shell32.SHGFI.Icon | Shell32.SHGFI.PIDL | Shell32.SHGFI.AddOverlays);

                                        // The combined absolute ID list is freed right after the
                                        // icon lookup, while the relative one is freed at the end
                                        // of the iteration.
                                        Shell32.ILFree(fullpath);

                                        if (sh.hIcon != IntPtr.Zero)
                                        {
                                            // Clone gives an Icon that does not depend on the
                                            // native handle, so the handle can be destroyed on the
                                            // next line and the returned icon stays usable.
                                            var icon = Icon.FromHandle(sh.hIcon).Clone() as Icon;

                                            Shell32.DestroyIcon(sh.hIcon);

                                            // Dictionary.Add throws ArgumentException if two
                                            // printers report the same display name.
                                            result.Add(printerName, icon);
                                        }
                                    }

                                    // Runs whether or not the name conversion succeeded, so every
                                    // enumerated ID list is freed.
                                    Shell32.ILFree(printer[0]);
                                }
                            }
                            finally
                            {
                                Marshal.ReleaseComObject(printerEnum);
                            }
                        }
                        finally
                        {
                            Marshal.ReleaseComObject(printerFolder);
                        }
                    }
                    finally
                    {
                        Shell32.ILFree(pPrinters);
                    }
                }
            }
            finally
            {
                // Released only when the desktop folder is a runtime callable wrapper.
                if (Marshal.IsComObject(pDesktopFolder)) Marshal.ReleaseComObject(pDesktopFolder);
            }

            return result;
        }

    }
}
