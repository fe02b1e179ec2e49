/*
 * Models one meeting attachment: its metadata, the file it keeps in the parent's attachments
 * folder, and its XML form. Files enter through AssignFile, which copies a path or writes a memory
 * stream into that folder and fills in size, type, icon and change time. If any step fails, the
 * item is rolled back to a snapshot taken with UpdateValues. OpenFile, SaveFile, MakeCopy and
 * MakeArchive either read the stored file or ask the project to export it, depending on State and
 * FileEmbedded. PrepareForDelete and PerformPostDelete rename the stored file between its title
 * name and its Identifier name by toggling IsDeleted, which FilePath reads.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Drawing;

namespace iMeetingX.DataModel
{
    public class IMAttachmentItem : IMDataObject
    {
        /// <summary>
        /// Parent must not be null, because its Project is read at once; _changed, _isDeleted and
        /// _macFileName keep their default values.
        /// </summary>
        public IMAttachmentItem(IIMAttachmentItemParent parent)
        {
            _parent = parent;
            _project = parent.Project;
            _uid = 0;
            _state = IMAttachmentItemState.Regular;
            _type = IMAttachmentItemType.Regular;
            _title = null;
            _description = null;
            _fileExtension = null;
            _fileIcon = null;
            _fileType = null;
            _fileSize = 0;
            _changeCount = 0;
            _lastChange = null;
            _fileEmbedded = false;
            _fileChanged = false;
            _includeInMails = true;
        }


        /// <summary>
        /// Copies every stored value from item, including Parent and Project, but not _changed,
        /// _isDeleted, _macFileName or Bounds. AssignFile uses it to snapshot and restore this
        /// item, and MakeCopy and MakeArchive use it to clone one.
        /// </summary>
        public virtual void UpdateValues(IMAttachmentItem item)
        {
            _parent = item.Parent;
            _project = item.Project;
            _uid = item.Uid;
            _state = item.State;
            _type = item.Type;
            _changeCount = item.ChangeCount;
            _includeInMails = item.IncludeInMails;
            _title = item.Title;
            _description = item.Description;
            _fileExtension = item.FileExtension;
            _fileIcon = item.FileIcon;
            _fileType = item.FileType;
            _fileSize = item._fileSize;
            _fileEmbedded = item.FileEmbedded;
            _fileChanged = item.FileChanged;
            _lastChange = item.LastChange;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", _uid, _title);
        }

        public override int GetHashCode()
        {
            // In the default unchecked context the cast keeps only the low 32 bits of the uid, so
            // uids 1 and 4294967297 give the same hash.
            return (int)_uid;
        }

        /// <summary>
        /// Clears the file metadata and marks the file as changed; Title is kept and nothing on
        /// disk is deleted.
        /// </summary>
        public virtual void RemoveFile()
        {
            FileExtension = null;
            FileIcon = null;
            FileType = null;
            FileEmbedded = false;
            LastChange = null;
            _fileSize = 0;
            _fileChanged = true;
        }

        /// <summary>
        /// A missing source file returns false, leaves error empty and does not change the item.
        /// </summary>
        public virtual bool AssignFile(string path, string fileName, bool embedd, out string error)
        {
            error = "";

            if (!File.Exists(path))
                return false;

            // The snapshot is taken before RemoveFile so that the catch block can restore every
            // value if a later step throws.
            IMAttachmentItem original = new IMAttachmentItem(_parent);
            original.UpdateValues(this);

            RemoveFile();

            try
            {
                FileInfo fi = new FileInfo(path);

                FileExtension = Path.GetExtension(path);
                // Reads the extension field set on the line above; the icon is looked up by the
                // project from that extension.
                FileIcon = _project.GetImageForFileType(_fileExtension);
                FileType = Utils.GetFileTypeDescription(path);
                FileSize = fi.Length;
                LastChange = fi.LastWriteTime;
                FileEmbedded = embedd;

                // The folder is created on demand and stays in place even if the copy then fails.
                string attachmentsFolder = _parent.AttachmentsFolder;
                if (!Directory.Exists(attachmentsFolder))
                    Directory.CreateDirectory(attachmentsFolder);

                // Title must be set before the copy, because FilePath builds the target name from
                // it; the copy overwrites an existing file of that name.
                Title = fileName;
                File.Copy(path, FilePath, true);

                _fileChanged = true;

                return true;
            }
            catch (Exception ex)
            {
                UpdateValues(original);
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Gets the stored name from the parent's GetValidAttachmentFilename, passing this item,
        /// and then copies the file under that name.
        /// </summary>
        public virtual bool AssignFile(string path, bool embedd, out string error)
        {
            string fileName = _parent.GetValidAttachmentFilename(Path.GetFileName(path), this);

            return AssignFile(path, fileName, embedd, out error);
        }

        /// <summary>
        /// An empty stream returns false with an empty error before any value changes.
        /// </summary>
        public virtual bool AssignFile(System.IO.MemoryStream stream, string fileName, bool embedd, out string error)
        {
            error = "";

            if (stream.Length == 0)
                return false;

            IMAttachmentItem original = new IMAttachmentItem(_parent);
            original.UpdateValues(this);

            RemoveFile();

            try
            {
                // The limit is 500 * 1024 * 1024 = 524,288,000 bytes. A larger stream throws here,
                // and the catch restores the snapshot and returns the localized message as error.
                if (stream.Length > 500 * 1024 * 1024)
                    throw new Exception(Utils.LocalizedString("IMAttachmentToLargeError", Utils.ITStandardStringTable));

                string attachmentsFolder = _parent.AttachmentsFolder;
                if (!Directory.Exists(attachmentsFolder))
                    Directory.CreateDirectory(attachmentsFolder);

                string atName = _parent.GetValidAttachmentFilename(fileName, this);
                string path = Path.Combine(_parent.AttachmentsFolder, atName);

                // FileMode.Create replaces an existing file, and MemoryStream.WriteTo writes the
                // whole buffer whatever the stream's Position is.
                using (System.IO.FileStream outStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    stream.WriteTo(outStream);
                    outStream.Close();
                }

                // Title is set only after the write; size, type and change time are then read back
                // from the written file.
                Title = atName;

                FileInfo fi = new FileInfo(path);

                FileExtension = Path.GetExtension(path);
                FileIcon = _project.GetImageForFileType(_fileExtension);
                FileType = Utils.GetFileTypeDescription(path);
                FileSize = fi.Length;
                LastChange = fi.LastWriteTime;
                FileEmbedded = embedd;

                _fileChanged = true;

                return true;
            }
            catch (Exception ex)
            {
                UpdateValues(original);
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Clones this item into parent under a fresh project uid with Archived state, then writes
        /// this item's file to the clone's FilePath. The clone keeps this item's Project, because
        /// UpdateValues overwrites the one the constructor took from parent. Returns null if
        /// SaveFile reports failure; exceptions thrown by SaveFile are not caught here.
        /// </summary>
        public IMAttachmentItem MakeArchive(IIMAttachmentItemParent parent)
        {
            IMAttachmentItem archive = new IMAttachmentItem(parent);
            archive.UpdateValues(this);
            archive.Parent = parent;
            archive.Uid = parent.Project.NextAttachmentId;
            archive.State = IMAttachmentItemState.Archived;

            string error;

            if (this.SaveFile(archive.FilePath, out error))
            {
                // Changed is set only on the new item; this item is left unchanged.
                archive.Changed = true;

                return archive;
            }
            else
                return null;
        }

        /// <summary>
        /// Works like MakeArchive but keeps this item's State.
        /// </summary>
        public IMAttachmentItem MakeCopy(IIMAttachmentItemParent parent)
        {
            IMAttachmentItem copy = new IMAttachmentItem(parent);
            copy.UpdateValues(this);
            copy.Parent = parent;
            copy.Uid = parent.Project.NextAttachmentId;

            string error;

            if (this.SaveFile(copy.FilePath, out error))
            {
                copy.Changed = true;

                return copy;
            }
            else
                return null;
        }


        /// <summary>
        /// A Regular embedded item opens its stored file, exporting it through the project first if
        /// the file is missing. A Regular item that is not embedded does nothing and still returns
        /// true. Items in any other state are exported to the temp folder under FileName, and that
        /// copy is opened.
        /// </summary>
        public virtual bool OpenFile(out string error)
        {
            error = "";

            if (_state == IMAttachmentItemState.Regular)
            {
                if (_fileEmbedded)
                {
                    string path = FilePath;
                    if (!File.Exists(path))
                    {
                        if (_project.ExportAttachment(_uid, path, out error))
                            Utils.OpenDocument(path);
                        else
                            return false;
                    }
                    else
                        Utils.OpenDocument(path);
                }
            }
            else
            {
                // Path.GetFileName drops any folder part of the title, so the copy lands directly
                // in the temp folder.
                string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(this.FileName));

                if (_project.ExportAttachment(_uid, path, out error))
                    Utils.OpenDocument(path);
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false with an empty error for a Regular item that is not embedded. File.Copy
        /// here overwrites an existing target, as a second save to the same path or a confirmed
        /// overwrite in a save dialog asks. Project exports report failure through the return value.
        /// </summary>
        public virtual bool SaveFile(string path, out string error)
        {
            error = "";

            if (_state == IMAttachmentItemState.Regular)
            {
                if (_fileEmbedded)
                {
                    string imPath = FilePath;
                    if (File.Exists(imPath))
                    {
                        // The target folder is created first so that File.Copy does not fail on a
                        // missing directory.
                        string dir = Path.GetDirectoryName(path);
                        if (!Directory.Exists(dir))
                            Directory.CreateDirectory(dir);

                        File.Copy(imPath, path, true);

                        return true;
                    }
                    else
                        return _project.ExportAttachment(_uid, path, out error);
                }
                else
                    return false;
            }
            else
                return _project.ExportAttachment(_uid, path, out error);
        }

        public virtual bool SaveFileToTempDir(out string error)
        {
            error = "";
            // Combining a single element yields the temp path itself, so the target is the temp
            // folder plus the file-name part of the title.
            string path = Path.Combine(Path.Combine(new string[] { Path.GetTempPath() }), Path.GetFileName(this.FileName));
            bool saved = this.SaveFile(path, out error);

            return saved;
        }

        #region Properties

        public bool FileChanged
        {
            get { return _fileChanged; }
            set { _fileChanged = value; }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public ulong Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public IMAttachmentItemType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public IMAttachmentItemState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public uint ChangeCount
        {
            get { return _changeCount; }
            set { _changeCount = value; }
        }

        public IIMAttachmentItemParent Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public IMProject Project
        {
            get { return _project; }
            set { _project = value; }
        }

        public bool IncludeInMails
        {
            get { return _includeInMails; }
            set { _includeInMails = value; }
        }


        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Serves as the on-disk name while the item is soft-deleted; for example, uid 42 gives
        /// "Attachment42".
        /// </summary>
        public string Identifier
        {
            get { return string.Format("Attachment{0}", _uid); }
        }

        public string FileName
        {
            get 
            {
                return _title;
            }
        }

        /// <summary>
        /// While IsDeleted is set, the file is named by Identifier; otherwise it is named by the
        /// file-name part of Title, and a null title yields the attachments folder itself. Example:
        /// title "docs\report.pdf" maps to AttachmentsFolder\report.pdf.
        /// </summary>
        public string FilePath
        {
            get { return Path.Combine(_parent.AttachmentsFolder, _isDeleted ? this.Identifier : _title == null ? "" : Path.GetFileName(_title)); }
        }

        /// <summary>
        /// Example: meeting 7, uid 42 and extension ".pdf" give "Attachment7_42.pdf"; with no
        /// extension the result is "Attachment7_42".
        /// </summary>
        public string MeetingAttachmentFileName(ulong meetingUid)
        {
            if (_fileExtension != null)
                return string.Format("Attachment{0}_{1}{2}", meetingUid, _uid, _fileExtension);
            else
                return string.Format("Attachment{0}_{1}", meetingUid, _uid);
        }

        /// <summary>
        /// Set only by a File element in LoadXMLRepresentation.
        /// </summary>
        public string MacFilename
        {
            get { return _macFileName; }
        }

        public Image FileIcon
        {
            get { return _fileIcon; }
            set { _fileIcon = value; }
        }

        public string FileExtension
        {
            get { return _fileExtension; }
            set { _fileExtension = value; }
        }

        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public string FileSizeString
        {
            get { return Utils.BytesToString(_fileSize); }
        }

        public long FileSize
        {
            get { return _fileSize; }
            set { _fileSize = value; }
        }

        public bool FileEmbedded
        {
            get { return _fileEmbedded; }
            set { _fileEmbedded = value; }
        }

        public DateTime? LastChange
        {
            get { return _lastChange; }
            set { _lastChange = value; }
        }

        /// <summary>
        /// Assigned from outside; an empty value makes IconBounds and TextBounds empty as well.
        /// </summary>
        public Rectangle Bounds;
        /// <summary>
        /// A square at the left edge, one pixel in from the top and bottom: Bounds (0,0,200,20)
        /// gives (0,1,18,18).
        /// </summary>
        public Rectangle IconBounds
        {
            get
            {
                if (this.Bounds.Equals(Rectangle.Empty))
                    return Rectangle.Empty;

                Rectangle rc = this.Bounds;

                rc.Width = rc.Height - 2;
                rc.Height = rc.Height - 2;
                rc.Y += 1;

                return rc;
            }
        }
        /// <summary>
        /// The area to the right of the icon. Height is reduced before X moves, so Bounds
        /// (0,0,200,20) gives width 200-25=175, height 18, Y 1 and X 0+18+2=20. That leaves a
        /// 2-pixel gap after the icon and 5 pixels at the right edge.
        /// </summary>
        public Rectangle TextBounds
        {
            get
            {
                if (this.Bounds.Equals(Rectangle.Empty))
                    return Rectangle.Empty;

                Rectangle rc = this.Bounds;

                rc.Width -= rc.Height + 2 + 3;
                rc.Height -= 2;
                rc.Y += 1;
                rc.X += rc.Height + 2;

                return rc;
            }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// Renames the stored file from its title name to its Identifier name by reading FilePath
        /// before and after setting IsDeleted. If the move fails, the flag is reset and the
        /// exception is rethrown, so the flag and the file stay in step.
        /// </summary>
        public void PrepareForDelete()
        {
            string oldPath = this.FilePath;

            this.IsDeleted = true;

            string newPath = this.FilePath;

            try
            {
                File.Move(oldPath, newPath);

            }
            catch (Exception ex)
            {
                this.IsDeleted = false;
                throw ex;
            }
        }

        /// <summary>
        /// Reverses PrepareForDelete by moving the file back to its title name; a failed move is
        /// swallowed and the item stays marked as deleted.
        /// </summary>
        public void PerformPostDelete()
        {
            string oldPath = this.FilePath;

            this.IsDeleted = false;

            string newPath = this.FilePath;

            try
            {
                File.Move(oldPath, newPath);
            }
            catch
            {
                this.IsDeleted = true;
            }
        }

        #endregion

        #region Attributes

        private IIMAttachmentItemParent _parent;
        private IMProject _project;
        /// <summary>
        /// These public fields back the properties and are written directly by the XML loading
        /// code; the properties add no logic on top of them.
        /// </summary>
        public UInt64 _uid;
        public IMAttachmentItemState _state;
        public IMAttachmentItemType _type;
        public bool _changed;
        public bool _includeInMails;
        public bool _isDeleted;
        public string _title;
        public string _description;
        public string _macFileName;

        public string _fileType;
        public string _fileExtension;
        public long _fileSize;
        public DateTime? _lastChange;

        public Image _fileIcon;
        public bool _fileEmbedded;
        public bool _fileChanged;
        public UInt32 _changeCount;

        #endregion

        #region XML Input/Output

        /// <summary>
        /// Writes an Attachment15 element with State and Type as integers and IncludeInMails as 1
        /// or 0. LastChange, Title, Description, FileDesc and FileExtension are written only when
        /// set. Title and Description go into CDATA, split where they hold "]]>", while the other
        /// strings pass through Utils.EncodeStringForXML. FileEmbedded, FileChanged, IsDeleted and
        /// the stored file itself are not written.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            string ind2 = indentation + "  ";

            sb.AppendFormat("{0}<Attachment15>\r\n", indentation);

            sb.AppendFormat("{0}<UID>{1}</UID>\r\n", ind2, this._uid);
            sb.AppendFormat("{0}<State>{1}</State>\r\n", ind2, (int)this._state);
            sb.AppendFormat("{0}<Type>{1}</Type>\r\n", ind2, (int)this._type);
            sb.AppendFormat("{0}<ChangeCount>{1}</ChangeCount>\r\n", ind2, this._changeCount);
            sb.AppendFormat("{0}<Size>{1}</Size>\r\n", ind2, this._fileSize);
            sb.AppendFormat("{0}<IncludeInMails>{1}</IncludeInMails>\r\n", ind2, this.IncludeInMails ? 1 : 0);

            if (this._lastChange != null)
                sb.AppendFormat("{0}<LastChange>{1}</LastChange>\r\n", ind2, Utils.EncodeDateTimeForXML((DateTime)this._lastChange));

            if (!string.IsNullOrEmpty(this._title))
                sb.AppendFormat("{0}<Title><![CDATA[{1}]]></Title>\r\n", ind2, this._title.Replace("]]>", "]]]]><![CDATA[>"));

            if (!string.IsNullOrEmpty(this._description))
                sb.AppendFormat("{0}<Description><![CDATA[{1}]]></Description>\r\n", ind2, this._description.Replace("]]>", "]]]]><![CDATA[>"));

            if (!string.IsNullOrEmpty(this._fileType))
                sb.AppendFormat("{0}<FileDesc>{1}</FileDesc>\r\n", ind2, Utils.EncodeStringForXML(this._fileType));

            if (!string.IsNullOrEmpty(this._fileExtension))
                sb.AppendFormat("{0}<FileExtension>{1}</FileExtension>\r\n", ind2, Utils.EncodeStringForXML(this._fileExtension));

            sb.AppendFormat("{0}</Attachment15>\r\n", indentation);
        }

        /// <summary>
        /// Matches child element names without regard to case; unknown elements are ignored and
        /// missing ones leave the current values. A later element overrides an earlier one, so a
        /// FileExtension element after File replaces the extension derived from File.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                if (node.Name.Equals("UID", StringComparison.OrdinalIgnoreCase))
                    _uid = Utils.StringToUInt64(node.InnerText, 0);
                else if (node.Name.Equals("State", StringComparison.OrdinalIgnoreCase))
                    _state = (IMAttachmentItemState)Utils.StringToUInt32(node.InnerText, 0);
                else if (node.Name.Equals("Type", StringComparison.OrdinalIgnoreCase))
                    _type = (IMAttachmentItemType)Utils.StringToUInt32(node.InnerText, 0);
                else if (node.Name.Equals("ChangeCount", StringComparison.OrdinalIgnoreCase))
                    _changeCount = Utils.StringToUInt32(node.InnerText, 0);
                else if (node.Name.Equals("Size", StringComparison.OrdinalIgnoreCase))
                    _fileSize = (long)Utils.StringToUInt64(node.InnerText, 0);
                else if (node.Name.Equals("IncludeInMails", StringComparison.OrdinalIgnoreCase))
                    _includeInMails = Utils.StringToBool(node.InnerText, true);
                else if (node.Name.Equals("LastChange", StringComparison.OrdinalIgnoreCase))
                    _lastChange = Utils.StringToNullableDateTime(node.InnerText, null);
                else if (node.Name.Equals("Title", StringComparison.OrdinalIgnoreCase))
                {
                    // Line breaks in a title become spaces: "a\r\nb" turns into "a b".
                    _title = node.InnerText;

                    if (!string.IsNullOrEmpty(_title))
                    {
                        _title = _title.Replace("\r\n", "\n");
                        _title = _title.Replace("\n", " ");
                    }
                }
                else if (node.Name.Equals("Description", StringComparison.OrdinalIgnoreCase))
                {
                    // Both \r\n and a bare \n end up as Environment.NewLine.
                    _description = node.InnerText;

                    if (!string.IsNullOrEmpty(_description))
                    {
                        _description = _description.Replace("\r\n", "\n");
                        _description = _description.Replace("\n", Environment.NewLine);
                    }
                }

                else if (node.Name.Equals("File", StringComparison.OrdinalIgnoreCase))
                {
                    _macFileName = node.InnerText;
                    _fileExtension = Path.GetExtension(node.InnerText);
                }
                else if (node.Name.Equals("FileDesc", StringComparison.OrdinalIgnoreCase))
                    _fileType = node.InnerText;
                else if (node.Name.Equals("FileExtension", StringComparison.OrdinalIgnoreCase))
                    _fileExtension = node.InnerText;

            }

            // Every loaded item is treated as embedded and unchanged, whatever the XML held.
            _fileEmbedded = true;
            _fileChanged = false;
            _changed = false;

            // Relies on _project, which the constructor took from the parent; the extension may
            // still be null at this point.
            FileIcon = _project.GetImageForFileType(_fileExtension);

            return true;
        }



        #endregion
    }
}
