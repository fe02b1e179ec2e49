/*
 * Gives data-model objects a shared way to be written out as indented XML text and read back from
 * an XML node, and to get or set their public properties by name. Subclasses override
 * XMLRepresentationWithIndentation to append their own elements. The xmlString and xmlData
 * properties put an XML declaration first and then call that method with empty indentation.
 */
namespace iMeetingX.DataModel {
    using System;
    using System.Text;
    using System.Xml;

    public class IMDataObject {

        public virtual String xmlString {
            get {
                StringBuilder sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n");
                this.XMLRepresentationWithIndentation(sb, "");
                return sb.ToString();
            }
        }

        public virtual byte[] xmlData {
            get {
                StringBuilder sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n");
                this.XMLRepresentationWithIndentation(sb, "");
                // The UTF-8 bytes are compressed with Ionic.Zlib's ZlibStream, so the result is in
                // zlib format and not plain XML text.
                return Ionic.Zlib.ZlibStream.CompressBuffer(System.Text.Encoding.UTF8.GetBytes(sb.ToString()));
            }
        }

		/// <summary>
		/// The base version appends nothing, so a subclass that doesn't override it serializes to
		/// the declaration alone.
		/// </summary>
		public virtual void XMLRepresentationWithIndentation(StringBuilder sb, String indentation) { }

		public virtual Boolean LoadXMLRepresentation(XmlNode parentNode) {
			return false;
		}

		public virtual Object ValueForKey(String key) {
			// This is a linear scan over public properties, and the first case-insensitive match
			// wins, so "uid" finds Uid. Public fields are not properties, so ValueForKey("Name")
			// on IMEventCalendar throws.
			foreach (System.Reflection.PropertyInfo info in this.GetType().GetProperties()) {
				if (info.Name.Equals(key, StringComparison.OrdinalIgnoreCase)) {
					return info.GetValue(this);
				}
			}
            throw new Exception( "Unknown Property" );
		}

		public virtual void SetValueForKey(String key, Object value) {
			foreach (System.Reflection.PropertyInfo info in this.GetType().GetProperties()) {
				if (info.Name.Equals(key, StringComparison.OrdinalIgnoreCase)) {
					// Reflection throws if the property has no setter, such as FileName, or if the
					// value's type doesn't match.
					info.SetValue(this, value);
					return;
				}
			} 
            throw new Exception( "Unknown Property" );
		}
    }
}
