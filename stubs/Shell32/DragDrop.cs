// Stand-in for the rest of the shell drag-and-drop helper library (the Windows shell is a host program):
// there are no shell drag images here, so the image helpers do nothing and a drag moves its data through
// Windows Forms drag and drop. DragDropLib/BOTTOM_2502_38924585_1.cs in the program declares the rest.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DragDropLib
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Win32Point { public int x; public int y; }

    [StructLayout(LayoutKind.Sequential)]
    public struct ShDragImage
    {
        public int cx, cy;
        public Win32Point ptOffset;
        public IntPtr hbmpDragImage;
        public int crColorKey;
    }

    /// <summary>Reads the virtual files a mail client drags: names from the file group descriptor, contents as streams.</summary>
    public class OutlookDataObject
    {
        readonly System.Windows.Forms.IDataObject _data;

        public OutlookDataObject(System.Windows.Forms.IDataObject data) { _data = data; }

        public object GetData(string format)
        {
            switch (format)
            {
                case "FileGroupDescriptorW":
                    return FileNames(_data.GetData("FileGroupDescriptorW") as MemoryStream, true)
                        ?? FileNames(_data.GetData("FileGroupDescriptor") as MemoryStream, false) ?? new string[0];
                case "FileContents":
                    var contents = _data.GetData("FileContents");
                    return contents as MemoryStream[] ?? (contents is MemoryStream one ? new[] { one } : new MemoryStream[0]);
                default:
                    return _data.GetData(format);
            }
        }

        // FILEGROUPDESCRIPTOR: a 4-byte count, then one FILEDESCRIPTOR each: 72 bytes of header, then a
        // 260-character name (Unicode: 592 bytes a descriptor; ANSI: 332).
        static string[] FileNames(MemoryStream stream, bool unicode)
        {
            if (stream == null) return null;
            var bytes = stream.ToArray();
            int size = unicode ? 592 : 332, count = bytes.Length >= 4 ? BitConverter.ToInt32(bytes, 0) : 0;
            var names = new List<string>();
            for (int i = 0; i < count && 4 + (i + 1) * size <= bytes.Length; i++)
            {
                int at = 4 + i * size + 72;
                var name = unicode ? Encoding.Unicode.GetString(bytes, at, 520) : Encoding.Default.GetString(bytes, at, 260);
                int end = name.IndexOf('\0');
                names.Add(end < 0 ? name : name.Substring(0, end));
            }
            return names.ToArray();
        }
    }
}

// The callers use these without a using of DragDropLib, so they sit in the Windows Forms namespace.
namespace System.Windows.Forms
{
    public enum DropImageType { Invalid = -1, None = 0, Copy = 1 }

    public static class DropTargetHelper
    {
        public static void DragEnter(Control targetControl, IDataObject data, Point cursorOffset, DragDropEffects effect) { }
        public static void DragOver(Point cursorOffset, DragDropEffects effect) { }
        public static void DragLeave(Control targetControl) { }
        public static void Drop(IDataObject data, Point cursorOffset, DragDropEffects effect) { }
    }

    public static class DragSourceHelper
    {
        public static DragDropEffects DoDragDrop(Control control, Bitmap dragImage, Point cursorOffset,
            DragDropEffects allowedEffects, params KeyValuePair<string, object>[] data)
        {
            var dataObject = new DataObject();
            foreach (var pair in data)
                dataObject.SetData(pair.Key, pair.Value);
            return control.DoDragDrop(dataObject, allowedEffects);
        }
    }

    public static class DataObjectExtensions
    {
        public static void SetDropDescription(this IDataObject dataObject, DropImageType type, string format, string insert) { }
    }
}
