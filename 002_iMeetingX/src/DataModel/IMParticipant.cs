/*
 * Models one meeting participant: name, titles, company, address and contact fields, an optional
 * portrait, and the project the participant belongs to. Property setters mark the object as
 * changed, and the name-related setters rebuild a display name that the owning project keeps
 * unique. Further read-only properties build display and sort strings from the stored fields.
 * XMLRepresentationWithIndentation writes the participant as an XML element, and
 * LoadXMLRepresentation reads one back. Equality, hashing and ordering use only the numeric Uid.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using iMeetingX.Properties;
using System.Xml;

namespace iMeetingX.DataModel
{
    /// <summary>
    /// Two participants count as equal when their Uid values match, even if every other field
    /// differs.
    /// </summary>
    public class IMParticipant : IMDataObject, IEquatable<IMParticipant>, IComparable<IMParticipant>
    {
        /// <summary>
        /// Owning project, used by MakeDisplayName to check for duplicate names; it must be set
        /// before any name-related setter runs or before loading XML that lacks a DisplayName.
        /// </summary>
        private IMProject _project;
        private ulong _uid;
        private ulong _entryId;
        /// <summary>
        /// Only read and written by the XML methods; nothing else in this class uses it.
        /// </summary>
        private long _refCount;
        private string _guid;
        private System.DateTime _created;
        /// <summary>
        /// Dirty flag, set by almost every property setter. The Project and Changed setters do not
        /// set it, and LoadXMLRepresentation clears it after a load.
        /// </summary>
        private bool _changed;
        
        private Image _image;
        // created from other properties
        private string _displayName;

        private string _firstName;
        private string _lastName;
        private string _title1;
        private string _title2;
        private string _company;
        private string _department; 
        private string _street;
        private string _state;
        private string _zip;
        private string _city;
        private string _country;
        private string _email;
        private string _phone;
        #region initializers & others
        /// <summary>
        /// Each new instance gets a fresh GUID and the current local time. Uid, _entryId and
        /// _refCount start at zero. The display name stays null until MakeDisplayName runs or a
        /// load supplies one.
        /// </summary>
        public IMParticipant(IMProject project)
        {
            _guid = System.Guid.NewGuid().ToString();
            _created = DateTime.Now;

            _uid = 0;
            _project = project;

            _image = null;
            
            _firstName = null;
            _lastName = null;
            _title1 = null;
            _title2 = null;
            _company = null;
            _department = null;
            _street = null;
            _state = null;
            _zip = null;
            _city = null;
            _country = null;
            _email = null;
            _phone = null;
            _changed = false;
        }

        /// <summary>
        /// Copies the fields by assigning them directly, not through the setters, so no display
        /// name is rebuilt and the copied Changed value is kept. The GUID, creation time, _entryId
        /// and _refCount are not copied, so the target keeps its own values.
        /// </summary>
        public void UpdateValues(IMParticipant otherObj)
        {
            _project = otherObj.Project;
            _uid = otherObj.Uid;
            _image = otherObj.Image;
            _displayName = otherObj.DisplayName;
            _firstName = otherObj.FirstName;
            _lastName = otherObj.LastName;
            _title1 = otherObj.Title1;
            _title2 = otherObj.Title2;
            _company = otherObj.Company;
            _department = otherObj.Department;
            _street = otherObj.Street;
            _state = otherObj.State;
            _zip = otherObj.Zip;
            _city = otherObj.City;
            _country = otherObj.Country;
            _email = otherObj.Email;
            _phone = otherObj.Phone;
            _changed = otherObj.Changed;
        }

        /// <summary>
        /// The clone equals this participant because the Uid is copied, but it has its own new GUID
        /// and creation time from the constructor.
        /// </summary>
        public IMParticipant Clone()
        {
            IMParticipant cloned = new IMParticipant(_project );
            cloned.UpdateValues(this);
            return cloned;
        }

        /// <summary>
        /// Gives text such as "5 Dr. Ann Lee" for Uid 5.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} {1}", _uid, DisplayName);
        }
   
        #endregion

        #region IEquatable, Icomparable etc.

        /// <summary>
        /// Casting the 64-bit Uid to int keeps only its low 32 bits in the default unchecked
        /// context. This agrees with Equals because both use Uid alone. Changing Uid while the
        /// object sits in a hash-based collection changes its bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)_uid;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            IMParticipant objAsParticipant = obj as IMParticipant;
            if (objAsParticipant == null)
                return false;
            return objAsParticipant.Uid == this._uid;
        }

        /// <summary>
        /// Same rule as the object overload: same reference, or equal Uid.
        /// </summary>
        public bool Equals(IMParticipant other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return other.Uid == this._uid;
        }

        /// <summary>
        /// Orders by Uid alone; any non-null participant sorts after null.
        /// </summary>
        public int CompareTo(IMParticipant compareParticipant)
        {
            // A null value means that this object is greater.
            if (compareParticipant == null)
                return 1;
            else
                return this.Uid.CompareTo(compareParticipant.Uid);
        }

        /// <summary>
        /// Compares by SortName, so the result depends on the current ParticipantsSortMode setting.
        /// It returns 1 if either argument is null.
        /// </summary>
        public int CompareName(IMParticipant x, IMParticipant y)
        {
            if ((x == null) || (y == null))
                return 1;
            return x.SortName.CompareTo(y.SortName);
        }

        #endregion
        /// <summary>
        /// Builds a name that the project does not already hold. It starts from
        /// GeneratedDisplayName, or the localized "NoName" text when that is blank.
        /// </summary>
        public void MakeDisplayName()
        {
            string str = GeneratedDisplayName;
            if (string.IsNullOrWhiteSpace(str))
                str = Utils.LocalizedString("NoName", "IMParticipantsViewStrings");
            // The suffix pattern is built once from the base name, so each retry replaces the
            // number instead of adding another one. For example, if "Ann Lee" and "Ann Lee 2" are
            // taken, the loop tries "Ann Lee 2" and then settles on "Ann Lee 3".
            string sametry = str + " {0}";
            ulong c = 2;
            // The loop runs until the project returns null for the candidate name, with this
            // participant passed along. A null _project throws here.
            while (_project.ParticipantWithDisplayName(str, this) != null)
            {
                str = String.Format(sametry, c++);
            }

            _displayName = str;
        }

        public ulong Uid
        {
            get { return _uid; }
            set 
            { 
                _uid = value;
                _changed = true;
            }
        }
        public ulong EntryId
        {
            get { return _entryId; }
            set 
            { 
                _entryId = value;
                _changed = true;
            }
        }
        public string Guid
        {
            get { return _guid; }
            set 
            { 
                _guid = value;
                _changed = true;
            }
        }

        public DateTime Created
        { 
            get {return _created;}  
            set 
            {
                _created = value;
                _changed = true;
            }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }
        
        public IMProject Project
        {
            get { return _project; }
            set { _project = value; }
        }

        /// <summary>
        /// For Uid 42 this yields "participant42".
        /// </summary>
        public String FileName    // Filename without path
        {
            get { return string.Format("participant{0}", _uid ); }
        }

        #region image

        public Image Image
        {
            get { return _image; }
            set 
            {
                // The incoming image is passed through Utils.ImageWithMaxSize with a 100 by 100
                // limit before it is stored.
                _image = Utils.ImageWithMaxSize(value, 100, 100);
                _changed = true;
            }
        }

        public String ImageFileName
        {
            get { return string.Format("participant{0}.jpg", _uid); }
        }

#endregion
        #region display names

        /// <summary>
        /// Joins, with single spaces, each of Title1, FirstName, LastName and Title2 that is not
        /// blank, in that order. For "Dr.", "Ann", "Lee", "PhD" the result is "Dr. Ann Lee PhD".
        /// Company is used only when all four are blank. The result is an empty string when
        /// everything is blank.
        /// </summary>
        public string GeneratedDisplayName
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Tracks whether anything has been appended yet, so a space goes only between
                // parts and never in front of the first one.
                bool beenThere = false;
                if (!string.IsNullOrWhiteSpace(_title1)) {
                    sb.Append(_title1);
                    beenThere = true;
                }
                if (!string.IsNullOrWhiteSpace(_firstName)) {
                    if (beenThere)
                        sb.Append(" ");
                    sb.Append(_firstName);
                    beenThere = true;
                }
                if (!string.IsNullOrWhiteSpace(_lastName)) {
                    if (beenThere)
                        sb.Append(" ");
                    sb.Append(_lastName);
                    beenThere = true;
                }
                if (!string.IsNullOrWhiteSpace(_title2)) {
                    if (beenThere)
                        sb.Append(" ");
                    sb.Append(_title2);
                    beenThere = true;
                }
                if ((!beenThere) && (!string.IsNullOrWhiteSpace(_company))) {
                    sb.Append(_company);
                }
                return sb.ToString();       
            }
        }

        /// <summary>
        /// Setting the display name directly stores it as given and skips the uniqueness check that
        /// MakeDisplayName applies.
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set
            { 
                _displayName = value;
                _changed = true; 
            }
        }

        /// <summary>
        /// Titles are ignored here. With ParticipantsSortMode 0, Ann Lee sorts as "Lee Ann"; with
        /// any other mode it sorts as "Ann Lee".
        /// </summary>
        public string SortName
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
                bool beenThere = false;
                if (Settings.Default.ParticipantsSortMode != 0)
                {
                    if (!string.IsNullOrWhiteSpace(_firstName))
                    {
                        sb.Append(_firstName);
                        beenThere = true;
                    }
                    if (!string.IsNullOrWhiteSpace(_lastName))
                    {
                        if (beenThere)
                            sb.Append(" ");
                        sb.Append(_lastName);
                        beenThere = true;
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(_lastName))
                    {
                        sb.Append(_lastName);
                        beenThere = true;
                    }
                    if (!string.IsNullOrWhiteSpace(_firstName))
                    {
                        if (beenThere)
                            sb.Append(" ");
                        sb.Append(_firstName);
                        beenThere = true;
                    }
                }
                
                // With no name at all, the sort key falls back to the company, then to the
                // localized "NoName" text. The result is therefore never empty unless that
                // localized text is empty.
                if (!beenThere)
                {
                    if (!string.IsNullOrWhiteSpace(_company ))
                    {
                        sb.Append(_company);
                        beenThere = true;
                    } else 
                    {
                        sb.Append(Utils.LocalizedString("NoName", "IMParticipantsViewStrings"));
                    }
                }
                return sb.ToString();
            }
        }

#endregion

        #region properties written in backing store

        /// <summary>
        /// The setters for the fields that feed GeneratedDisplayName (first name, last name, both
        /// titles and company) call MakeDisplayName. Each change can therefore rename the
        /// participant, for example to a numbered variant, and needs a project to be set.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set 
            { 
                _firstName = value;
                MakeDisplayName();
                _changed = true;
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set 
            { 
                _lastName = value;
                MakeDisplayName();
                _changed = true;
            }
        }

        public string Title1
        {
            get { return _title1; }
            set 
            { 
                _title1 = value;
                MakeDisplayName();
                _changed = true;
            }
        }

        public string Title2
        {
            get { return _title2; }
            set 
            { 
                _title2 = value;
                MakeDisplayName();
                _changed = true;
            }
        }

        public string Company
        {
            get { return _company; }
            set 
            { 
                _company = value;
                MakeDisplayName();
                _changed = true;
            }
        }

        /// <summary>
        /// The department and address setters below only store the value and mark the object
        /// changed; they never touch the display name.
        /// </summary>
        public string Department
        {
            get { return _department; }
            set 
            { 
                _department = value;
                _changed = true;
            }
        }
        
        public string Street
        {
            get { return _street; }
            set 
            { 
                _street = value;
                _changed = true;
            }
        }
        public string State
        {
            get { return _state; }
            set 
            { 
                _state = value;
                _changed = true;
            }
        }
        public string Zip
        {
            get { return _zip; }
            set 
            { 
                _zip = value;
                _changed = true;
            }
        }
        public string City
        {
            get { return _city; }
            set 
            { 
                _city = value;
                _changed = true;
            }
        }
        public string Country
        {
            get { return _country; }
            set 
            { 
                _country = value;
                _changed = true;
            }
        }
        public string Email
        {
            get { return _email; }
            set 
            { 
                _email = value;
                _changed = true;
            }
        }
        public string Phone
        {
            get { return _phone; }
            set 
            { 
                _phone = value;
                _changed = true;
            }
        }
#endregion

        #region properties calculated dynamically from backing store properties

        /// <summary>
        /// For a participant with a first or last name, this gives company and department joined by
        /// ", ", such as "Acme, Sales". For a participant with neither name, only the department is
        /// returned.
        /// </summary>
        public string DisplayCompany
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
                bool beenThere = false;
                if ((string.IsNullOrWhiteSpace(_firstName)) && (string.IsNullOrWhiteSpace(_lastName)))
                {
                    if (!string.IsNullOrWhiteSpace(_department))
                        sb.Append(_department);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(_company))
                    {
                        sb.Append(_company);
                        beenThere = true;                   
                    }
                    if (!string.IsNullOrWhiteSpace(_department))
                    {
                        if (beenThere)
                            sb.Append(", ");
                        sb.Append(_department);
                        beenThere = true;
                    }
                }
                return sb.ToString();
            }
        }


       /// <summary>
       /// Builds a multi-line address whose layout depends on whether State is filled in. Empty
       /// fields add neither their text nor a separator.
       /// </summary>
       public string DisplayAddress
       {
            get
            {
                StringBuilder sb = new StringBuilder();
                bool beenThere = false;
                // With a state, the lines are street, then "city state zip", then country. For
                // example "1 Main St", "Springfield", "IL", "62701", "USA" gives "1 Main
                // St\nSpringfield IL 62701\nUSA".
                if (!string.IsNullOrWhiteSpace(_state))
                {
                    if (!string.IsNullOrWhiteSpace(_street))
                    {
                        sb.Append(_street);
                        beenThere = true;
                    }
                    // The city/state/zip line appears only when the city is present. A state with
                    // no city is therefore left out of the address.
                    if ((!string.IsNullOrWhiteSpace(_state)) && (!string.IsNullOrWhiteSpace(_city)))
                    {
                        if (beenThere)
                            sb.Append("\n");
                        if (!string.IsNullOrWhiteSpace(_city))
                        {
                            sb.Append(_city);
                            beenThere = true;
                        }
                        if (!string.IsNullOrWhiteSpace(_state))
                        {
                            if (beenThere)
                                sb.Append(" ");
                            sb.Append(_state);
                            beenThere = true;
                        }
                        if (!string.IsNullOrWhiteSpace(_zip))
                        {
                            if (beenThere)
                                sb.Append(" ");
                            sb.Append(_zip);
                            beenThere = true;
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(_country))
                    {
                        if (beenThere)
                            sb.Append("\n");
                        sb.Append(_country);
                        beenThere = true;
                    }
                }
                else
                {
                    // Without a state, the zip comes before the city on one line, as in "Main
                    // Street 1\n12345 Springfield\nCountry". If there is no zip, the city stands
                    // alone on its line.
                    if (!string.IsNullOrWhiteSpace(_street))
                    {
                        sb.Append(_street);
                        beenThere = true;
                    }
                    if (!string.IsNullOrWhiteSpace(_zip))
                    {
                        if (beenThere)
                            sb.Append("\n");
                        sb.Append(_zip);
                        if (!string.IsNullOrWhiteSpace(_city))
                            sb.AppendFormat(" {0}", _city);
                        beenThere = true;
                    }
                   else if (!string.IsNullOrWhiteSpace(_city))
                    {
                        if (beenThere)
                            sb.Append("\n");
                        sb.Append(_city);
                        beenThere = true;
                    }
                    if (!string.IsNullOrWhiteSpace(_country))
                    {
                        if (beenThere)
                            sb.Append("\n");
                        sb.Append(_country);
                        beenThere = true;
                    }
                }
                return sb.ToString();
            }
        }

#endregion
        #region XML serialization / deserialization

        /// <summary>
        /// Writes one Participant element whose children are indented two spaces more than the
        /// given indentation, with CRLF line ends. Uid, ID, RefCount and GUID are always written.
        /// Text fields are written only when not null or empty, so a whitespace-only value is still
        /// written.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            string extraIndentation = indentation + "  ";
            sb.AppendFormat("{0}<Participant>\r\n", indentation);
            sb.AppendFormat("{0}<UID>{1}</UID>\r\n", extraIndentation, _uid);
            sb.AppendFormat("{0}<ID>{1}</ID>\r\n", extraIndentation, _entryId);
            sb.AppendFormat("{0}<RefCount>{1}</RefCount>\r\n", extraIndentation, _refCount);
            sb.AppendFormat("{0}<GUID>{1}</GUID>\r\n", extraIndentation, Utils.EncodeStringForXML(_guid));
            // The creation date is left out when it holds DateTime.MinValue; on reload the field
            // then keeps the value the constructor set.
            if (_created != DateTime.MinValue)
                sb.AppendFormat("{0}<CreationDate>{1}</CreationDate>\r\n", extraIndentation, Utils.EncodeDateTimeForXML(_created));

            if (!string.IsNullOrEmpty(_firstName)) 
                sb.AppendFormat("{0}<FirstName>{1}</FirstName>\r\n", extraIndentation, Utils.EncodeStringForXML(_firstName));
            if (!string.IsNullOrEmpty(_lastName))
                sb.AppendFormat("{0}<LastName>{1}</LastName>\r\n", extraIndentation, Utils.EncodeStringForXML(_lastName));
            if (!string.IsNullOrEmpty(_title1))
                sb.AppendFormat("{0}<Title1>{1}</Title1>\r\n", extraIndentation, Utils.EncodeStringForXML(_title1));
            if (!string.IsNullOrEmpty(_title2))
                sb.AppendFormat("{0}<Title2>{1}</Title2>\r\n", extraIndentation, Utils.EncodeStringForXML(_title2));
            if (!string.IsNullOrEmpty(_displayName))
                sb.AppendFormat("{0}<DisplayName>{1}</DisplayName>\r\n", extraIndentation, Utils.EncodeStringForXML(_displayName));
            if (!string.IsNullOrEmpty(_company))
                sb.AppendFormat("{0}<Company>{1}</Company>\r\n", extraIndentation, Utils.EncodeStringForXML(_company));
            if (!string.IsNullOrEmpty(_department))
                sb.AppendFormat("{0}<Department>{1}</Department>\r\n", extraIndentation, Utils.EncodeStringForXML(_department));
            if (!string.IsNullOrEmpty(_street))
                sb.AppendFormat("{0}<Street>{1}</Street>\r\n", extraIndentation, Utils.EncodeStringForXML(_street));
            if (!string.IsNullOrEmpty(_state))
                sb.AppendFormat("{0}<State>{1}</State>\r\n", extraIndentation, Utils.EncodeStringForXML(_state));
            if (!string.IsNullOrEmpty(_zip))
                sb.AppendFormat("{0}<ZipCode>{1}</ZipCode>\r\n", extraIndentation, Utils.EncodeStringForXML(_zip));
            if (!string.IsNullOrEmpty(_city))
                sb.AppendFormat("{0}<City>{1}</City>\r\n", extraIndentation, Utils.EncodeStringForXML(_city));
            if (!string.IsNullOrEmpty(_country))
                sb.AppendFormat("{0}<Country>{1}</Country>\r\n", extraIndentation, Utils.EncodeStringForXML(_country));
            if (!string.IsNullOrEmpty(_email))
                sb.AppendFormat("{0}<Email>{1}</Email>\r\n", extraIndentation, Utils.EncodeStringForXML(_email));
            if (!string.IsNullOrEmpty(_phone))
                sb.AppendFormat("{0}<Phone>{1}</Phone>\r\n", extraIndentation, Utils.EncodeStringForXML(_phone));

            // An image produces two elements: a file name element, which the loader skips, and the
            // pixel data as base64 PNG inside a CDATA section, which the loader reads.
            if (_image != null)
                sb.AppendFormat("{0}<Image>{1}</Image>\r\n", extraIndentation, ImageFileName);
            if (_image != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    _image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    sb.AppendFormat("{0}<ImageData><![CDATA[{1}]]></ImageData>\r\n", extraIndentation, Convert.ToBase64String(ms.ToArray()));
                }
            }
            sb.AppendFormat("{0}</Participant>\r\n", indentation);
        }

        /// <summary>
        /// Element names are matched without regard to case, and unknown elements are ignored.
        /// Fields with no element keep their current values, so a freshly constructed object keeps
        /// its new GUID and its nulls.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                // Each numeric or date field is parsed through the Utils helpers, which take a
                // fallback value as their second argument: 0 for the IDs, now for the date.
                if (node.Name.Equals("UID", StringComparison.OrdinalIgnoreCase))
                    _uid = Utils.StringToUInt64(node.InnerText, 0);
                else if (node.Name.Equals("ID", StringComparison.OrdinalIgnoreCase))
                    _entryId= Utils.StringToUInt64(node.InnerText, 0);
                else if (node.Name.Equals("RefCount", StringComparison.OrdinalIgnoreCase))
                    _refCount = Utils.StringToInt64(node.InnerText, 0);
                else if (node.Name.Equals("GUID", StringComparison.OrdinalIgnoreCase))
                    _guid = node.InnerText;
                else if (node.Name.Equals("CreationDate", StringComparison.OrdinalIgnoreCase))
                    _created = Utils.StringToDateTime(node.InnerText, System.DateTime.Now);

                else if (node.Name.Equals("FirstName", StringComparison.OrdinalIgnoreCase))
                    _firstName = node.InnerText;
                else if (node.Name.Equals("LastName", StringComparison.OrdinalIgnoreCase))
                    _lastName = node.InnerText;
                else if (node.Name.Equals("Title1", StringComparison.OrdinalIgnoreCase))
                    _title1 = node.InnerText;
                else if (node.Name.Equals("Title2", StringComparison.OrdinalIgnoreCase))
                    _title2 = node.InnerText;
                else if (node.Name.Equals("DisplayName", StringComparison.OrdinalIgnoreCase))
                    _displayName = node.InnerText;
                else if (node.Name.Equals("Company", StringComparison.OrdinalIgnoreCase))
                    _company = node.InnerText;
                else if (node.Name.Equals("Department", StringComparison.OrdinalIgnoreCase))
                    _department = node.InnerText;
                else if (node.Name.Equals("Street", StringComparison.OrdinalIgnoreCase))
                    _street = node.InnerText;
                else if (node.Name.Equals("State", StringComparison.OrdinalIgnoreCase))
                    _state = node.InnerText;
                else if (node.Name.Equals("ZipCode", StringComparison.OrdinalIgnoreCase))
                    _zip = node.InnerText;
                else if (node.Name.Equals("City", StringComparison.OrdinalIgnoreCase))
                    _city = node.InnerText;
                else if (node.Name.Equals("Country", StringComparison.OrdinalIgnoreCase))
                    _country = node.InnerText;
                else if (node.Name.Equals("Email", StringComparison.OrdinalIgnoreCase))
                    _email = node.InnerText;
                else if (node.Name.Equals("Phone", StringComparison.OrdinalIgnoreCase))
                    _phone = node.InnerText;
                                    
                else if (node.Name.Equals("Image", StringComparison.OrdinalIgnoreCase))
                {   /* do nothing: we don't use files anymore */
                }
                else if (node.Name.Equals("ImageData", StringComparison.OrdinalIgnoreCase))
                {
                    // A portrait that fails to decode is silently dropped: the catch leaves _image
                    // as it was and loading goes on.
                    try
                    {
                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(node.InnerText)))
                        {
                            // The decoded bitmap is copied with Utils.MakeCopy before the stream
                            // and bitmap are disposed at the end of these using blocks.
                            using (Bitmap bitmap = new Bitmap(ms))
                            {
                                _image = Utils.MakeCopy(bitmap);
                            }
                        }
                    }
                    catch { }
                }
            }
            // Files without a stored display name get one built here, which calls into _project,
            // so the project must be set before loading.
            if (string.IsNullOrWhiteSpace(_displayName))
                MakeDisplayName();
            // The flag is cleared because the loaded state matches what is stored. The method
            // returns true whatever it found in the XML.
            _changed = false;
            return true;
        }

        #endregion

    }
  }
