/*
 * One item in a meeting's objective list, with a type that is either Objective or something else,
 * a title, and an editable copy of the title held in EditTitle. Assigning Title, calling
 * UpdateValues or loading from XML resets EditTitle to the title, while EditTitle can be changed
 * on its own. The XML form stores Type as an integer and Title in CDATA. The loader also accepts
 * the type names.
 */
namespace iMeetingX.DataModel {
    using iMeetingX.Properties;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Xml;

    public class IMMeetingObjective : IMDataObject {
        private IMMeeting _meeting;
        private string _editTitle;
        private string _title;
        private IMObjectiveType _type;

        public IMMeetingObjective(IMMeeting meeting) {
            this._meeting = meeting;
            this._editTitle = null;
            this._title = null;
            this._type = IMObjectiveType.Objective;
        }

        public void UpdateValues(IMMeetingObjective otherObj) {
            this._meeting = otherObj.Meeting;
            this._type = otherObj.Type;
            this._title = otherObj.Title;
            // The edit copy is reset to the copied title, which drops any pending edit.
            this._editTitle = _title;
        }

        public IMMeeting Meeting {
            get {
                return _meeting;
            }
            set {
                this._meeting = value;
            }
        }

        public IMObjectiveType Type {
            get {
                return _type;
            }
            set {
                this._type = value;
            }
        }

        public string Title {
            get {
                return _title;
            }
            set {
                this._title = value;
                // Assigning Title discards whatever was typed into EditTitle.
                this._editTitle = _title;
            }
        }

        public string EditTitle {
            get {
                return _editTitle;
            }
            set {
                this._editTitle = value;
            }
        }

        public Image Image {
            get {
                // Any type other than Objective gets the non-objective image.
                return Type == IMObjectiveType.Objective ? Resources.IMObjective : Resources.IMNonObjective;
            }
        }

        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation) {
            string additional_indentation = indentation + "  ";
            sb.AppendFormat("{0}<Objective>\r\n", indentation);
            sb.AppendFormat("{0}<Type>{1}</Type>\r\n", additional_indentation, (int)_type);
            // A null or empty title writes no Title element. Splitting "]]>" across two CDATA
            // sections keeps it from closing the section early: "a]]>b" is written as
            // "a]]]]><![CDATA[>b", which parses back to "a]]>b".
            if (!String.IsNullOrEmpty(_title))
                sb.AppendFormat("{0}<Title><![CDATA[{1}]]></Title>\r\n", additional_indentation, _title.Replace("]]>", "]]]]><![CDATA[>"));
            sb.AppendFormat("{0}</Objective>\r\n", indentation);
        }

        public override bool LoadXMLRepresentation(XmlNode parentNode) {
            foreach (XmlNode node in parentNode.ChildNodes) {
                if (node.Name.Equals("Type", StringComparison.OrdinalIgnoreCase)) {
                    // Accepts the names "Objective" and "NoneObjective" or a number. Numeric text
                    // that reads as 0 maps to enum value 0 and anything else maps to 1, so "2"
                    // gives 1.
                    if (node.InnerText == "Objective")
                        _type = IMObjectiveType.Objective;
                    else if (node.InnerText == "NoneObjective")
                        _type = IMObjectiveType.NoneObjective;
                    else
                        _type = (IMObjectiveType)(Utils.StringToInt32(node.InnerText, 0) == 0 ? 0 : 1);
                } else if (node.Name.Equals("Title", StringComparison.OrdinalIgnoreCase)) {
                    _title = node.InnerText;
                    if (!String.IsNullOrEmpty(_title))
                        _title = _title.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    _editTitle = _title;
                }
            }
            // Returns true whatever the elements contained.
            return true;
        }
    }
}
