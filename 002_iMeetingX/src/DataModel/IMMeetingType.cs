/*
 * A named meeting type in a project, identified by a numeric uid and stored as a MeetingType XML
 * element. Assigning Name passes the value through makeDisplayName, which substitutes a localized
 * default for blank input and appends a number until no other type in the project has that name.
 * Loading from XML sets the name field directly, so that step is skipped there.
 */
namespace iMeetingX.DataModel {
    using iMeetingX.Properties;
    using System;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Xml;

    public class IMMeetingType : IMDataObject {
        private IMProject _project;
        private ulong _uid;
        private string _name;

        public IMMeetingType(IMProject project) {
            this._uid = 0;
            this._project = project;
            this._name = null;
        }

        private string makeDisplayName(string name) {
            string title = name;
            // A null, empty or whitespace-only name is replaced by the localized default.
            if (String.IsNullOrWhiteSpace(title))
                title = Utils.LocalizedString("DefaultMeetingType", Utils.ITStandardStringTable);

            // Braces are doubled so a name containing "{" or "}" stays literal inside the format.
            // If "Review" is taken, the loop tries "Review 2", then "Review 3", and so on. Project
            // must be set, because MeetingTypeWithName is called on it with this instance as the
            // second argument.
            string nameFormat = title.Replace("{", "{{").Replace("}", "}}") + " {0}";
            ulong nameNumber = 2;
            while (this.Project.MeetingTypeWithName(title, this) != null) {
                title = string.Format(nameFormat, nameNumber++);
            }
            return title;
        }

        public override bool LoadXMLRepresentation(XmlNode parentNode) {
            foreach (XmlNode node in parentNode.ChildNodes) {
                if (node.Name.Equals("UID", StringComparison.OrdinalIgnoreCase))
                    this._uid = Utils.StringToUInt64(node.InnerText, 0);
                else if (node.Name.Equals("Name", StringComparison.OrdinalIgnoreCase))
                    this._name = node.InnerText;
            }
            return true;
        }

        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation) {
            string additional_indentation = indentation + "  ";

            sb.AppendFormat("{0}<MeetingType>\r\n", indentation);
            // The uid is always written, while the name is written only when non-empty and passes
            // through Utils.EncodeStringForXML.
            sb.AppendFormat("{0}<UID>{1}</UID>\r\n", additional_indentation, this._uid);
            if (!String.IsNullOrEmpty(this._name))
                sb.AppendFormat("{0}<Name>{1}</Name>\r\n", additional_indentation, Utils.EncodeStringForXML(this._name));
            sb.AppendFormat("{0}</MeetingType>\r\n", indentation);
        }

        public IMProject Project {
            get {
                return this._project;
            }
            set {
                this._project = value;
            }
        }

        public ulong Uid {
            get {
                return _uid;
            }
            set {
                this._uid = value;
            }
        }

        public string Name {
            get {
                return _name;
            }
            set {
                this._name = makeDisplayName(value);
            }
        }
    }
}
