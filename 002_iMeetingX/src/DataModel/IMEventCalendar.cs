/*
 * Holds a calendar's identifiers and converts them to and from an EventCalendar XML element.
 * IsAutoCal is written as 1 or 0. Each identifier is written only when it is non-empty. The Name
 * and IsSeparator fields are neither written nor read.
 */
namespace iMeetingX.DataModel {
    using System;
    using System.Text;
    using System.Xml;

    public class IMEventCalendar : IMDataObject {

		public String iCalIdentifier;
		public String OutlookIdentifier;
		public String Name;
		public Boolean IsAutoCal;
		public Boolean IsSeparator;

		public override void XMLRepresentationWithIndentation(StringBuilder sb, String indentation) {
			String indentation2 = indentation + "  ";
			
			sb.AppendFormat("{0}<EventCalendar>\r\n", indentation);
            sb.AppendFormat("{0}<IsAutoCal>{1}</IsAutoCal>\r\n", indentation2, this.IsAutoCal ? 1 : 0);
            if (!String.IsNullOrEmpty(this.iCalIdentifier))
                sb.AppendFormat("{0}<Indentifier>{1}</Indentifier>\r\n", indentation2, Utils.EncodeStringForXML(this.iCalIdentifier));
            if (!String.IsNullOrEmpty(this.OutlookIdentifier)) 		
                sb.AppendFormat("{0}<OutlookIdentifier>{1}</OutlookIdentifier>\r\n", indentation2, Utils.EncodeStringForXML(this.OutlookIdentifier));
            		
			sb.AppendFormat("{0}</EventCalendar>\r\n", indentation);
		}

		public override Boolean LoadXMLRepresentation(XmlNode parentNode) {
			// Elements that are missing from the node leave their fields unchanged, and the method
			// returns true either way.
			foreach (XmlNode childNode in parentNode.ChildNodes) {
				if (childNode.Name.Equals("IsAutoCal", StringComparison.OrdinalIgnoreCase)) {
					// Any nonzero integer loads as true, so "2" gives true.
					this.IsAutoCal = Utils.StringToInt32( childNode.InnerText, 0 ) == 0 ? false : true;
				}
				else if (childNode.Name.Equals("Indentifier", StringComparison.OrdinalIgnoreCase)) {
					this.iCalIdentifier = childNode.InnerText;
				}
                else if (childNode.Name.Equals("OutlookIdentifier", StringComparison.OrdinalIgnoreCase)) {
					this.OutlookIdentifier = childNode.InnerText;
				}
		    } 
			return true;
		}

	}

}
