/*
 * Event payloads: one carries a changed value with its item, key and caller data, the other a
 * project with caller data for undo.
 */
using System;

namespace iMeetingX.DataModel
{
    public class IMChangeValueEventArgs : EventArgs
    {
        public object Item;
        public object Value;
        public object UserInfo;
        public string Key;
    }

    public class IMUndoEventArgs : EventArgs
    {
        public object Project;
        public object UserInfo;
    }
}
