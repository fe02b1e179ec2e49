/*
 * Declares the layout of a shell drop description and two COM drag-source helper interfaces, so
 * managed drag-and-drop code can hand a drag image to the Windows shell.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DragDropLib
{
    /// <summary>
    /// Fixed at 1044 bytes: a 4-byte int plus two 260-character Unicode buffers of 520 bytes each;
    /// ByValTStr cuts longer strings to fit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1044, CharSet = CharSet.Unicode)]
    public struct DropDescription
    {
        public int type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szMessage;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szInsert;
    }

    /// <summary>
    /// COM calls map to interface slots in declaration order, so these methods must stay in this
    /// order.
    /// </summary>
    [ComImport, ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("DE5BF786-477A-11D2-839D-00C04FD918D0")]
    public interface IDragSourceHelper
    {
        void InitializeFromBitmap(
        [In, MarshalAs(UnmanagedType.Struct)] 
        ref ShDragImage dragImage,
        [In, MarshalAs(UnmanagedType.Interface)] 
        IDataObject dataObject);

        void InitializeFromWindow(
         [In] 
          IntPtr hwnd, 
         [In] 
          ref Win32Point pt, 
         [In, MarshalAs(UnmanagedType.Interface)]
          IDataObject dataObject);
    }

    /// <summary>
    /// Repeats the first two methods in the same order and adds SetFlags after them, matching the
    /// slot layout.
    /// </summary>
    [ComImport, ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("83E07D0D-0C5F-4163-BF1A-60B274051E40")]
    public interface IDragSourceHelper2
    {
        void InitializeFromBitmap(
         [In, MarshalAs(UnmanagedType.Struct)]
          ref ShDragImage dragImage,
         [In, MarshalAs(UnmanagedType.Interface)]
          IDataObject dataObject);

        void InitializeFromWindow(
         [In]
          IntPtr hwnd,
         [In]
          ref Win32Point pt,
         [In, MarshalAs(UnmanagedType.Interface)]
          IDataObject dataObject);

        void SetFlags([In] int dwFlags);
    }	
}
