/*
 * Maps the three folder choices to paths through Environment.GetFolderPath.
 */
using System;
using System.IO;

namespace iMeetingX.Gui.Helpers
{
    public enum KnownFolder
    {
        Desktop,
        Documents,
        Downloads
    }

    /// <summary>
    /// Paths of the user's standard folders on this machine.
    /// </summary>
    public static class KnownFolders
    {
        public static string GetPath(KnownFolder folder)
        {
            switch (folder)
            {
                case KnownFolder.Desktop:
                    return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                case KnownFolder.Documents:
                    // Personal is the user's Documents folder.
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Downloads, and any value outside the enum, resolve to a folder named Downloads
                // inside the user profile; the path is built, not checked to exist.
                default:
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            }
        }
    }
}
