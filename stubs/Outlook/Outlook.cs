// Stand-in for the Outlook interop types the program uses. Outlook (a host program) is not installed
// here: creating an Application fails as it does on a machine without Outlook, and every use in the
// program is guarded by Utils.HaveOutlook.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderCalendar = 9 }
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1 }

    public class Application
    {
        public Application()
        {
            throw new COMException("Outlook is not installed: class not registered.", unchecked((int)0x80040154));
        }

        public NameSpace Session { get; }
    }

    public interface NameSpace
    {
        MAPIFolder GetDefaultFolder(OlDefaultFolders folderType);
        MAPIFolder GetFolderFromID(string entryIDFolder, object entryIDStore = null);
        object GetItemFromID(string entryIDItem, object entryIDStore = null);
    }

    public interface MAPIFolder
    {
        string Name { get; set; }
        string EntryID { get; }
        Folders Folders { get; }
        Items Items { get; }
        NameSpace Session { get; }
        void Delete();
    }

    public interface Folders : IEnumerable
    {
        MAPIFolder Add(string name, object type = null);
    }

    public interface Items : IEnumerable
    {
        object Add(object type = null);
    }

    public interface AppointmentItem
    {
        string Subject { get; set; }
        DateTime Start { get; set; }
        DateTime End { get; set; }
        string Location { get; set; }
        bool ReminderSet { get; set; }
        string EntryID { get; }
        void Save();
        void Delete();
    }
}
