/*
 * Holds the display options for a filtered list of entries (sort key and direction, which parts of
 * an entry to show, grouping by date and line limits) and moves them to and from XML. A new
 * instance starts from fixed defaults. The copy constructor and updateValues take the options from
 * another instance, but not FilterName. ValueForKey and SetValueForKey reach any public property
 * by a case-insensitive name through reflection. XMLRepresentationWithIndentation writes one
 * ViewSetting element whose children LoadXMLRepresentation reads back by name, so the element
 * names in the two methods must stay matched.
 */
namespace iMeetingX.DataModel {
    using iMeetingX.Properties;
    using System;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Text;
    using System.Xml;

    public class EntryFilterViewSettings {
        private string _sortKey;
        private bool _sortAscending;
        private bool _showWholeTitle;
        private bool _showMeetings;
        private bool _showDescription;
        private bool _groupByDate;
        private int _maxMeetingLines;
        private int _maxDescriptionLines;

        public EntryFilterViewSettings() {
            this._sortKey = "uid";
            this._sortAscending = true;
            this._showWholeTitle = true;
            this._showMeetings = true;
            this._showDescription = false;
            this._groupByDate = false;
            this._maxMeetingLines = 0;
            this._maxDescriptionLines = 3;
        }

        /// <summary>
        /// Relies on updateValues, so FilterName stays null and a null other throws a
        /// NullReferenceException.
        /// </summary>
        public EntryFilterViewSettings(EntryFilterViewSettings other) {
            this.updateValues(other);
        }

        /// <summary>
        /// Copies through the other instance's public getters. FilterName is left as it is on this
        /// instance.
        /// </summary>
        public void updateValues(EntryFilterViewSettings other) {
            this._sortKey = other.EntriesSortKey;
            this._sortAscending = other.EntriesSortAscending;
            this._showWholeTitle = other.EntriesShowWholeTitle;
            this._showMeetings = other.EntriesShowMeetings;
            this._showDescription = other.EntriesShowDescription;
            this._groupByDate = other.EntriesGroupByDate;
            this._maxMeetingLines = other.EntriesMaxMeetings;
            this._maxDescriptionLines = other.EntriesMaxDescriptionLines;
        }

        public string FilterName { get; set; }

        /// <summary>
        /// GetType() returns the runtime type, so properties of a subclass are searched too. The
        /// first public property whose name matches without regard to case is read, and value types
        /// come back boxed; for example, "entriessortascending" returns a boxed bool. A name that
        /// matches no property throws a plain Exception.
        /// </summary>
        public virtual object ValueForKey(string key) {
            foreach (PropertyInfo p in this.GetType().GetProperties())
                if (p.Name.Equals(key, StringComparison.OrdinalIgnoreCase))
                    return p.GetValue(this);
            throw new Exception("Unknown Property");
        }

        /// <summary>
        /// The value is handed to PropertyInfo.SetValue with no conversion, so it must already fit
        /// the property type; a boxed int given for a bool property makes reflection throw an
        /// ArgumentException.
        /// </summary>
        public virtual void SetValueForKey(string key, object value) {
            foreach (PropertyInfo p in this.GetType().GetProperties())
                if (p.Name.Equals(key, StringComparison.OrdinalIgnoreCase)) {
                    p.SetValue(this, value);
                    // Returning after the first match means the "Unknown Property" exception is
                    // raised only when no property name matched.
                    return;
                }
            throw new Exception("Unknown Property");
        }

        public string EntriesSortKey {
            get {
                return this._sortKey;
            }
            set {
                this._sortKey = value;
            }
        }

        public bool EntriesSortAscending {
            get {
                return this._sortAscending;
            }
            set {
                this._sortAscending = value;
            }
        }

        public bool EntriesShowWholeTitle {
            get {
                return this._showWholeTitle;
            }
            set {
                this._showWholeTitle = value;
            }
        }

        public bool EntriesShowMeetings {
            get {
                return this._showMeetings;
            }
            set {
                this._showMeetings = value;
            }
        }

        public bool EntriesShowDescription {
            get {
                return this._showDescription;
            }
            set {
                this._showDescription = value;
            }
        }

        public bool EntriesGroupByDate {
            get {
                return this._groupByDate;
            }
            set {
                this._groupByDate = value;
            }
        }

        public int EntriesMaxMeetings {
            get {
                return this._maxMeetingLines;
            }
            set {
                this._maxMeetingLines = value;
            }
        }

        public int EntriesMaxDescriptionLines {
            get {
                return this._maxDescriptionLines;
            }
            set {
                this._maxDescriptionLines = value;
            }
        }

        /// <summary>
        /// The filter name comes from the name argument, not from the FilterName property. Each
        /// child line is indented two spaces further than the ViewSetting tags, so indentation "  "
        /// gives "  &lt;ViewSetting&gt;" and "    &lt;FilterName&gt;…". Every line ends with
        /// "\r\n".
        /// </summary>
        public void XMLRepresentationWithIndentation(StringBuilder sb, string indentation, string name) {
            string line_indentation = indentation + "  ";

            sb.AppendFormat("{0}<ViewSetting>\r\n", indentation);
            sb.AppendFormat("{0}<FilterName>{1}</FilterName>\r\n", line_indentation, Utils.EncodeStringForXML(name));
            sb.AppendFormat("{0}<EntriesSortKey>{1}</EntriesSortKey>\r\n", line_indentation, this.EntriesSortKey);
            // Booleans are written as 1 or 0 rather than true or false. The reader turns them back
            // into bools through Utils.StringToBool.
            sb.AppendFormat("{0}<EntriesSortAscending>{1}</EntriesSortAscending>\r\n", line_indentation, this.EntriesSortAscending ? 1 : 0);
            sb.AppendFormat("{0}<EntriesShowWholeTitle>{1}</EntriesShowWholeTitle>\r\n", line_indentation, this.EntriesShowWholeTitle ? 1 : 0);
            sb.AppendFormat("{0}<EntriesShowMeetings>{1}</EntriesShowMeetings>\r\n", line_indentation, this.EntriesShowMeetings ? 1 : 0);
            sb.AppendFormat("{0}<EntriesShowDescription>{1}</EntriesShowDescription>\r\n", line_indentation, this.EntriesShowDescription ? 1 : 0);
            sb.AppendFormat("{0}<EntriesGroupByDate>{1}</EntriesGroupByDate>\r\n", line_indentation, this.EntriesGroupByDate ? 1 : 0);
            sb.AppendFormat("{0}<EntriesMaxMeetings>{1}</EntriesMaxMeetings>\r\n", line_indentation, this.EntriesMaxMeetings);
            sb.AppendFormat("{0}<EntriesMaxDescriptionLines>{1}</EntriesMaxDescriptionLines>\r\n", line_indentation, this.EntriesMaxDescriptionLines);
            sb.AppendFormat("{0}</ViewSetting>\r\n", indentation);
        }

        /// <summary>
        /// Children are matched by case-insensitive element name, and unknown elements are ignored.
        /// Options with no element keep their current values. For each boolean and integer, a
        /// fallback is passed as the second argument: true for the sort direction, and the matching
        /// Settings.Default value for the others.
        /// </summary>
        public bool LoadXMLRepresentation(XmlNode parentNode) {
            foreach (XmlNode node in parentNode.ChildNodes) {
                if (node.Name.Equals("FilterName", StringComparison.OrdinalIgnoreCase))
                    this.FilterName = node.InnerText;
                else if (node.Name.Equals("EntriesSortKey", StringComparison.OrdinalIgnoreCase))
                    this.EntriesSortKey = node.InnerText;
                else if (node.Name.Equals("EntriesSortAscending", StringComparison.OrdinalIgnoreCase))
                    this.EntriesSortAscending = Utils.StringToBool(node.InnerText, true);
                else if (node.Name.Equals("EntriesShowWholeTitle", StringComparison.OrdinalIgnoreCase))
                    this.EntriesShowWholeTitle = Utils.StringToBool(node.InnerText, Settings.Default.PerformEntriesShowWholeTitle);
                else if (node.Name.Equals("EntriesShowMeetings", StringComparison.OrdinalIgnoreCase))
                    this.EntriesShowMeetings = Utils.StringToBool(node.InnerText, Settings.Default.PerformEntriesShowMeetings);
                else if (node.Name.Equals("EntriesShowDescription", StringComparison.OrdinalIgnoreCase))
                    this.EntriesShowDescription = Utils.StringToBool(node.InnerText, Settings.Default.PerformEntriesShowDescription);
                else if (node.Name.Equals("EntriesGroupByDate", StringComparison.OrdinalIgnoreCase))
                    this.EntriesGroupByDate = Utils.StringToBool(node.InnerText, Settings.Default.PerformEntriesGroupByDate);
                else if (node.Name.Equals("EntriesMaxMeetings", StringComparison.OrdinalIgnoreCase))
                    this.EntriesMaxMeetings = Utils.StringToInt32(node.InnerText, Settings.Default.PerformEntriesMaxMeetings);
                else if (node.Name.Equals("EntriesMaxDescriptionLines", StringComparison.OrdinalIgnoreCase))
                    this.EntriesMaxDescriptionLines = Utils.StringToInt32(node.InnerText, Settings.Default.PerformEntriesMaxDescriptionLines);
            }
            // Returns true whatever the child elements contained.
            return true;
        }
    }
}
