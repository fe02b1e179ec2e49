/*
 * Wraps one embedded key-value database file that stores a project as text and binary records
 * under prefixed keys. The constructor opens the file at once: read-only when asked; otherwise
 * read-write if the file exists, or newly created if it does not. A writable file gets a
 * transaction straight away, and Commit or Rollback ends it. CloseDatabase and Dispose roll back
 * anything not yet committed, so callers must Commit before disposing to keep their changes. Keys
 * are a type prefix plus a uid or name; for example, entry uid 42 is stored under "Entry42".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Management;
using System.IO;

namespace iMeetingX.DataModel
{
    public class IMStructuredFile : IDisposable
    {

        /// <summary>
        /// Open database handle, null while closed; every Set, Get and Remove call dereferences it,
        /// so those calls need an open file.
        /// </summary>
        private UnQLite _db;
        /// <summary>
        /// Current transaction, null for a read-only file or after Commit or Rollback; nothing
        /// begins a new one until OpenDatabase runs again.
        /// </summary>
        private UnQLiteTransaction _transaction;
        private bool _isReadOnly;
        private string _path;

        public IMStructuredFile(string DatabaseName, bool readOnly)
        {
            _path = DatabaseName;
            _isReadOnly = readOnly;
            _transaction = null;
            _db = null;

            OpenDatabase();
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both paths do the same thing: any open transaction is rolled back and the handle is
        /// closed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            CloseDatabase();
        }

        #endregion
        public void OpenDatabase()
        {
            // Closing first lets OpenDatabase be called again on an open instance; uncommitted
            // work from the previous session is rolled back here.
            CloseDatabase();

            if (_isReadOnly)
                _db = new UnQLite(_path, UnQLiteOpenMode.ReadOnly);
            else if (File.Exists(_path))
                _db = new UnQLite(_path, UnQLiteOpenMode.ReadWrite);
            else
                _db = new UnQLite(_path, UnQLiteOpenMode.Create);

            if (_db != null)
            {
                if (!_isReadOnly)
                    _transaction = _db.BeginTransaction();
            }
            else
                throw new System.Exception("Error opening database: " + _path + "!");

        }

        /// <summary>
        /// Does nothing when already closed; a pending transaction is always rolled back before
        /// closing, never committed.
        /// </summary>
        public void CloseDatabase()
        {
            if (_db != null)
            {
                if (_transaction != null)
                    Rollback();

                _db.Close();
                _db = null;
            }

        }

        /// <summary>
        /// Commits, disposes and clears the transaction, so a later CloseDatabase finds nothing to
        /// roll back; does nothing when closed or when no transaction is open.
        /// </summary>
        public void Commit()
        {
            if (_db != null)
            {
                if (_transaction != null)
                {
                    _transaction.Commit();
                    _transaction.Dispose();
                    _transaction = null;
                }
            }
        }

        public void Rollback()
        {
            if (_db != null)
            {
                if (_transaction != null)
                {
                    _transaction.Rollback();
                    _transaction.Dispose();
                    _transaction = null;
                }
            }
        }

        /// <summary>
        /// The project and the display configuration each live under one fixed key, so each Save
        /// stores the text under that same key.
        /// </summary>
        public void SetDataForProject(string xmlString)
        {
            _db.Save("ProjectData", xmlString);
        }

        public string GetDataForProject()
        {
            return _db.Get("ProjectData");
        }

        public void SetDataForDisplayConfig(string xmlString)
        {
            _db.Save("DisplayConfig", xmlString);
        }

        public string GetDataForDisplayConfig()
        {
            return _db.Get("DisplayConfig");
        }

        public void RemoveDataForGroup(ulong uid)
        {
            _db.Remove("Group" + uid.ToString());
        }

        public void SetDataForGroup(string xmlString, ulong uid)
        {
            _db.Save("Group" + uid.ToString(), xmlString);
        }

        public string GetDataForGroup(ulong uid)
        {
            return _db.Get("Group" + uid.ToString());
        }

        public void RemoveDataForParticipant(ulong uid)
        {
            _db.Remove("Participant" + uid.ToString());
        }
        public void SetDataForParticipant(string xmlString, ulong uid)
        {
            _db.Save("Participant" + uid.ToString(), xmlString);
        }

        public string GetDataForParticipant(ulong uid)
        {
            return _db.Get("Participant" + uid.ToString());
        }

        public void RemoveDataForMeeting(ulong uid)
        {
            _db.Remove("Meeting" + uid.ToString());
        }
        public void SetDataForMeeting(string xmlString, ulong uid)
        {
            _db.Save("Meeting" + uid.ToString(), xmlString);
        }

        public string GetDataForMeeting(ulong uid)
        {
            return _db.Get("Meeting" + uid.ToString());
        }

        public void RemoveDataForEntry(ulong uid)
        {
            _db.Remove("Entry" + uid.ToString());
        }
        public void SetDataForEntry(string xmlString, ulong uid)
        {
            _db.Save("Entry" + uid.ToString(), xmlString);
        }

        public string GetDataForEntry(ulong uid)
        {
            return _db.Get("Entry" + uid.ToString());
        }


        /// <summary>
        /// Icons and pictures are raw byte values keyed by name rather than uid, e.g. the name
        /// "report" gives the key "Icon_report".
        /// </summary>
        public void RemoveDataForFileIcon(string name)
        {
            _db.Remove("Icon_" + name);
        }
        public void SetDataForFileIcon(byte[] bytes, string name)
        {
            _db.SaveRaw("Icon_" + name, new ArraySegment<byte>(bytes));
        }
        public byte[] GetDataForFileIcon(string name)
        {
            return _db.GetRaw("Icon_" + name);
        }

        public void RemoveDataForPicture(string name)
        {
            _db.Remove("Image_" + name);
        }
        public void SetDataForPicture(byte[] bytes, string name)
        {
            _db.SaveRaw("Image_" + name, new ArraySegment<byte>(bytes));
        }
        public byte[] GetDataForPicture(string name)
        {
            return _db.GetRaw("Image_" + name);
        }

        public void RemoveDataForAttachment(ulong uid)
        {
            _db.Remove("Attachment_" + uid.ToString());
        }
        /// <summary>
        /// Reads the file in chunks of up to 4,000,000 bytes and passes each chunk, in file order,
        /// to AppendRaw under one key. A 9,000,000-byte file goes in as 4,000,000, 4,000,000 and
        /// 1,000,000 bytes, because the ArraySegment length limits each chunk to the bytes actually
        /// read.
        /// </summary>
        public void SetDataForAttachment(string fileName, ulong uid)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                byte[] bytes = new byte[4000000];

                int length;
                while ((length = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    _db.AppendRaw("Attachment_" + uid.ToString(), new ArraySegment<byte>(bytes, 0, length));
                }
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file at the target path; ExportRaw writes the
        /// stored bytes into the stream, which is closed when the using block ends.
        /// </summary>
        public void ExportAttachment(ulong uid, string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                _db.ExportRaw("Attachment_" + uid.ToString(), stream);
            }
        }
    }
}
