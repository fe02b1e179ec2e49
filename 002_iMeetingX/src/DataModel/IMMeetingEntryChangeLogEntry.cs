/*
 * Records one change to a meeting entry field: when it happened, which field it was, and the old
 * and new values as strings. LocalizedAction builds the action text from the
 * "IMPerformViewStrings" table. LocalizedOldValue and LocalizedNewValue turn raw type, state,
 * priority and date values into display text, and pass other fields through unchanged. The class
 * writes itself to a ChangeLogEntry XML element and reads itself back.
 */
using System;
using System.Text;

namespace iMeetingX.DataModel
{
    public class IMMeetingEntryChangeLogEntry : IMDataObject
    {
        /// <summary>
        /// This table supplies the action texts. The value texts come from
        /// Utils.ITStandardStringTable instead.
        /// </summary>
        const string LOCALE_FILE = "IMPerformViewStrings";

        public DateTime Date { get; set; }
        public string Identifier { get; set;  }
        public string OldValue { get; set; }
        public string NewValue { get; set; }

        /// <summary>
        /// Takes the "LVFieldChangeFormat" pattern and turns every "%@" into "{0}" so String.Format
        /// can fill it. The listed fields have their localized name put into that pattern, while
        /// any other identifier uses its own localized string as the whole text. For example, a
        /// pattern "%@ changed" with "title" gives the localized "title" followed by " changed".
        /// </summary>
        public string LocalizedAction
        {
            get {
                string output = Utils.LocalizedString("LVFieldChangeFormat", LOCALE_FILE).Replace("%@", "{0}");

                switch (Identifier) {
                    case "title":
                    case "notes":
                    case "type":
                    case "state":
                    case "priority":
                    case "responsible":
                    case "startDate":
                    case "dueDate":
                    case "meeting":
                    case "excludedParticipants":
                    case "attachments":
                        output = String.Format(output, Utils.LocalizedString(Identifier, LOCALE_FILE));
                        break;
                    default:
                        output = Utils.LocalizedString(Identifier, LOCALE_FILE);
                        break;
                }
                return output;
            }
        }

        /// <summary>
        /// Type, state and priority values become lookup keys, so OldValue "2" for "type" looks up
        /// "EntryType2". Start and due dates are parsed with DateTime.Today as the default and
        /// shown in the "d" short-date form. An empty value gives "", and any other field returns
        /// the raw value, which may be null.
        /// </summary>
        public string LocalizedOldValue
        {
            get {
                switch (Identifier) {
                    case "type":
                        if ( !String.IsNullOrEmpty(OldValue) ) {
                            return Utils.LocalizedString("EntryType" + (string)OldValue, Utils.ITStandardStringTable);
                        } else {
                            return "";
                        }
                    case "state":
                        if ( !String.IsNullOrEmpty(OldValue) ) {
                            return Utils.LocalizedString("EntryState" + (string)OldValue, Utils.ITStandardStringTable);
                        } else {
                            return "";
                        }
                    case "priority":
                        if ( !String.IsNullOrEmpty(OldValue) ) {
                            return Utils.LocalizedString("EntryPriority" + (string)OldValue, Utils.ITStandardStringTable);
                        } else {
                            return "";
                        }
                    case "startDate":
                        if ( !String.IsNullOrEmpty(OldValue) ) {
                            DateTime date = Utils.StringToDateTime(OldValue, DateTime.Today);
                            return date.ToString("d");
                        } else {
                            return "";
                        }
                    case "dueDate":
                        if ( !String.IsNullOrEmpty(OldValue) ) {
                            DateTime date = Utils.StringToDateTime(OldValue, DateTime.Today);
                            return date.ToString("d");
                        } else {
                            return "";
                        }
                    default:
                        return OldValue;
                }
            }
        }

        /// <summary>
        /// This mirrors LocalizedOldValue case for case, so a change to one mapping belongs in
        /// both.
        /// </summary>
        public string LocalizedNewValue
        {
            get {
                switch (Identifier) {
                    case "type":
                        if ( !String.IsNullOrEmpty(NewValue) ) {
                            return Utils.LocalizedString("EntryType" + (string)NewValue, Utils.ITStandardStringTable);
                        } else {
                            return "";
                        }
                    case "state":
                        if ( !String.IsNullOrEmpty(NewValue) ) {
                            return Utils.LocalizedString("EntryState" + (string)NewValue, Utils.ITStandardStringTable);
                        } else {
                            return "";
                        }
                    case "priority":
                        if ( !String.IsNullOrEmpty(NewValue) ) {
                            return Utils.LocalizedString("EntryPriority" + (string)NewValue, Utils.ITStandardStringTable);
                        } else {
                            return "";
                        }
                    case "startDate":
                        if ( !String.IsNullOrEmpty(NewValue) ) {
                            DateTime date = Utils.StringToDateTime(NewValue, DateTime.Today);
                            return date.ToString("d");
                        } else {
                            return "";
                        }
                    case "dueDate":
                        if ( !String.IsNullOrEmpty(NewValue) ) {
                            DateTime date = Utils.StringToDateTime(NewValue, DateTime.Today);
                            return date.ToString("d");
                        } else {
                            return "";
                        }
                    default:
                        return NewValue;
                }
            }
        }

        /// <summary>
        /// Each element is written only when its value is set. The identifier is escaped as text,
        /// and the old and new values go into CDATA with "]]&gt;" split across two sections.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            string newIndentation = indentation + "  ";
            sb.AppendFormat("{0}<ChangeLogEntry>\r\n", indentation);
            if (Date != DateTime.MinValue) {
                sb.AppendFormat("{0}<ChangeDate>{1}</ChangeDate>\r\n", newIndentation, Utils.EncodeDateTimeForXML(Date));
            }
            if (!String.IsNullOrEmpty(Identifier)) {
                sb.AppendFormat("{0}<Identifier>{1}</Identifier>\r\n", newIndentation, Utils.EncodeStringForXML(Identifier));
            }
            if (!String.IsNullOrEmpty(OldValue)) {
                sb.AppendFormat("{0}<OldValue><![CDATA[{1}]]></OldValue>\r\n", newIndentation, OldValue.Replace("]]>", "]]]]><![CDATA[>"));
            }
            if (!String.IsNullOrEmpty(NewValue)) {
                sb.AppendFormat("{0}<NewValue><![CDATA[{1}]]></NewValue>\r\n", newIndentation, NewValue.Replace("]]>", "]]]]><![CDATA[>"));
            }
            sb.AppendFormat("{0}</ChangeLogEntry>\r\n", indentation);
        }

        /// <summary>
        /// Both "Field" and "Identifier" fill Identifier, and whichever appears later in the node
        /// wins. Values get their line endings normalized to Environment.NewLine, and the method
        /// always returns true.
        /// </summary>
        public override bool LoadXMLRepresentation(System.Xml.XmlNode parentNode)
        {
            foreach (System.Xml.XmlNode childNode in parentNode.ChildNodes) {
                if (childNode.Name.Equals("ChangeDate", StringComparison.OrdinalIgnoreCase)) {
                    Date = Utils.StringToDateTime(childNode.InnerText, DateTime.MinValue);
                } else if (childNode.Name.Equals("Field", StringComparison.OrdinalIgnoreCase)) {
                    Identifier = childNode.InnerText;
                } else if (childNode.Name.Equals("Identifier", StringComparison.OrdinalIgnoreCase)) {
                    Identifier = childNode.InnerText;
                } else if (childNode.Name.Equals("OldValue", StringComparison.OrdinalIgnoreCase)) {
                    OldValue = childNode.InnerText;
                    if (!String.IsNullOrEmpty(OldValue)) {
                        OldValue = OldValue.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    }
                } else if (childNode.Name.Equals("NewValue", StringComparison.OrdinalIgnoreCase)) {
                    NewValue = childNode.InnerText;
                    if (!String.IsNullOrEmpty(NewValue)) {
                        NewValue = NewValue.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    }
                }
            }
            return true;
        }
    }
}
