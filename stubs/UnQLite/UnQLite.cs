// Stand-in for the embedded UnQLite key-value engine that DataModel/UnQLite*.cs wrap. All records of a
// database live in one file (magic "UQKVSTB1", then per record: int32 key length, UTF-8 key, int32 value
// length, value bytes), loaded when it is opened. Changes stay in memory until a commit writes the whole
// store to a temporary file that then replaces the database file; a rollback drops them. While
// isAutoCommit_ is set (no open transaction) every change is committed at once. Close commits what is
// pending, as the engine's close does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace iMeetingX.DataModel
{
    [Flags]
    public enum UnQLiteOpenMode { ReadOnly = 1, ReadWrite = 2, Create = 4 }

    public enum UnQLiteResultCode { Ok = 0, IOErr = -2, NotFound = -6, Corrupt = -24, CantOpen = -74, ReadOnly = -75 }

    public class UnQLite
    {
        static readonly byte[] Magic = Encoding.ASCII.GetBytes("UQKVSTB1");
        readonly string path_;
        readonly bool readOnly_;
        Dictionary<string, byte[]> records_ = new Dictionary<string, byte[]>(), committed_;
        bool dirty_;
        string errorLog_ = "";
        /// <summary>False while a transaction is open (set by UnQLiteTransaction).</summary>
        public bool isAutoCommit_ = true;

        public UnQLite(string path, UnQLiteOpenMode mode)
        {
            path_ = Path.GetFullPath(path);
            // A mode with neither ReadWrite nor Create counts as read-only. A later change then
            // throws InvalidOperationException, whereas the engine answers a store on a read-only
            // database with its read-only result code.
            readOnly_ = (mode & (UnQLiteOpenMode.ReadWrite | UnQLiteOpenMode.Create)) == 0;
            if (File.Exists(path_))
                Load();
            else if ((mode & UnQLiteOpenMode.Create) != 0)
                Write();
            else
                throw new FileNotFoundException("Cannot open database: " + path, path);
            committed_ = new Dictionary<string, byte[]>(records_);
        }

        void Load()
        {
            using (var r = new BinaryReader(File.OpenRead(path_)))
            {
                var magic = r.ReadBytes(Magic.Length);
                if (magic.Length != Magic.Length || Encoding.ASCII.GetString(magic) != Encoding.ASCII.GetString(Magic))
                    throw new InvalidDataException("Not a database file: " + path_);
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    string key = Encoding.UTF8.GetString(r.ReadBytes(r.ReadInt32()));
                    int n = r.ReadInt32();
                    var val = r.ReadBytes(n);
                    if (val.Length != n) throw new InvalidDataException("Truncated database file: " + path_);
                    records_[key] = val;
                }
            }
        }

        /// <summary>
        /// Each commit writes every record again, not just the changed ones, so its cost grows with
        /// the size of the store; the engine writes only changed pages.
        /// </summary>
        void Write()
        {
            string tmp = path_ + ".tmp";
            using (var w = new BinaryWriter(File.Create(tmp)))
            {
                w.Write(Magic);
                foreach (var kv in records_)
                {
                    var key = Encoding.UTF8.GetBytes(kv.Key);
                    w.Write(key.Length); w.Write(key);
                    w.Write(kv.Value.Length); w.Write(kv.Value);
                }
            }
            if (File.Exists(path_)) File.Replace(tmp, path_, null); else File.Move(tmp, path_);
        }

        void Change(string key, byte[] val)
        {
            lock (this)
            {
                if (readOnly_) throw new InvalidOperationException("The database is open read-only: " + path_);
                if (val != null) records_[key] = val;
                else if (!records_.Remove(key)) return;
                dirty_ = true;
                if (isAutoCommit_)
                {
                    var rc = UnQLiteResultCode.Ok;
                    TryCommit(ref rc);
                    if (rc != UnQLiteResultCode.Ok) throw new IOException(errorLog_);
                }
            }
        }

        static byte[] Bytes(ArraySegment<byte> seg)
        {
            var b = new byte[seg.Count];
            Buffer.BlockCopy(seg.Array, seg.Offset, b, 0, seg.Count);
            return b;
        }

        public void Save(string key, string val) => Change(key, Encoding.UTF8.GetBytes(val));

        public string Get(string key) { var b = GetRaw(key); return b == null ? null : Encoding.UTF8.GetString(b); }

        /// <summary>Removing a key that is not there does nothing.</summary>
        public void Remove(string key) => Change(key, null);

        public void SaveRaw(string key, ArraySegment<byte> data) => Change(key, Bytes(data));

        public byte[] GetRaw(string key) { lock (this) return records_.TryGetValue(key, out var b) ? b : null; }

        public void AppendRaw(string key, ArraySegment<byte> data)
        {
            lock (this)
            {
                var old = GetRaw(key) ?? new byte[0];
                var b = new byte[old.Length + data.Count];
                Buffer.BlockCopy(old, 0, b, 0, old.Length);
                Buffer.BlockCopy(data.Array, data.Offset, b, old.Length, data.Count);
                Change(key, b);
            }
        }

        public void ExportRaw(string key, Stream stream)
        {
            var b = GetRaw(key) ?? throw new KeyNotFoundException("No record under the key " + key);
            stream.Write(b, 0, b.Length);
        }

        public void TryCommit(ref UnQLiteResultCode result)
        {
            lock (this)
            {
                if (!dirty_) return;
                try { Write(); }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    errorLog_ = e.Message;
                    result = UnQLiteResultCode.IOErr;
                    return;
                }
                committed_ = new Dictionary<string, byte[]>(records_);
                dirty_ = false;
            }
        }

        public UnQLiteResultCode Rollback()
        {
            lock (this)
            {
                records_ = new Dictionary<string, byte[]>(committed_);
                dirty_ = false;
            }
            return UnQLiteResultCode.Ok;
        }

        public string GetDataBaseErrorLog() => errorLog_;

        public void Close()
        {
            var rc = UnQLiteResultCode.Ok;
            TryCommit(ref rc);
            if (rc != UnQLiteResultCode.Ok) throw new IOException(errorLog_);
        }
    }
}
