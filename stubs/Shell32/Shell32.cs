// Stand-in for the Windows shell calls that PrinterIcons makes (a host program): there is no shell
// namespace here, so the printers folder is not found (SHGetFolderLocation fails) and no icons come back.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace iMeetingX
{
    public static class Shell32
    {
        const int E_NOTIMPL = unchecked((int)0x80004001);

        public enum CSIDL { CSIDL_PRINTERS = 0x0004 }
        public enum ESHCONTF { SHCONTF_NONFOLDERS = 0x0040 }
        public enum ESHGDN { SHGDN_NORMAL = 0 }
        [Flags] public enum SHGFI : uint { PIDL = 0x8, AddOverlays = 0x20, Icon = 0x100 }

        [StructLayout(LayoutKind.Sequential)]
        public struct STRRET { public uint uType; public IntPtr pOleStr; }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
        }

        public interface IShellFolder
        {
            int BindToObject(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);
            int EnumObjects(IntPtr hwnd, ESHCONTF flags, out IntPtr ppenumIDList);
            int GetDisplayNameOf(IntPtr pidl, ESHGDN flags, out STRRET name);
        }

        public interface IEnumIDList
        {
            int Next(uint celt, IntPtr[] rgelt, out int pceltFetched);
        }

        public static readonly Guid IID_IShellFolder = new Guid("000214E6-0000-0000-C000-000000000046");
        public static readonly Type ShellFolderType = typeof(IShellFolder);
        public static readonly Type EnumIDListType = typeof(IEnumIDList);

        // The desktop folder without a shell: it holds nothing and binds to nothing.
        class EmptyFolder : IShellFolder
        {
            public int BindToObject(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv) { ppv = IntPtr.Zero; return E_NOTIMPL; }
            public int EnumObjects(IntPtr hwnd, ESHCONTF flags, out IntPtr ppenumIDList) { ppenumIDList = IntPtr.Zero; return E_NOTIMPL; }
            public int GetDisplayNameOf(IntPtr pidl, ESHGDN flags, out STRRET name) { name = default(STRRET); return E_NOTIMPL; }
        }

        public static IShellFolder GetDesktopFolder() => new EmptyFolder();

        public static int SHGetFolderLocation(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwReserved, out IntPtr ppidl)
        {
            ppidl = IntPtr.Zero;
            return E_NOTIMPL;
        }

        /// <summary>
        /// StrRetToBuf returns E_NOTIMPL and leaves the buffer untouched, and ILCombine gives a
        /// null pointer. The shell functions copy the name into the buffer and return a new
        /// combined ID list.
        /// </summary>
        public static int StrRetToBuf(ref STRRET pstr, IntPtr pidl, StringBuilder pszBuf, uint cchBuf) => E_NOTIMPL;
        public static IntPtr ILCombine(IntPtr pidl1, IntPtr pidl2) => IntPtr.Zero;
        public static void ILFree(IntPtr pidl) { }
        public static bool DestroyIcon(IntPtr hIcon) => false;

        /// <summary>
        /// SHGetFileInfo returns zero with an empty structure and no icon handle; the shell
        /// function fills the structure and returns nonzero when it succeeds. DestroyIcon above
        /// likewise always reports failure.
        /// </summary>
        public static IntPtr SHGetFileInfo(IntPtr pidl, uint dwFileAttributes, out SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags)
        {
            psfi = default(SHFILEINFO);
            return IntPtr.Zero;
        }
    }
}
