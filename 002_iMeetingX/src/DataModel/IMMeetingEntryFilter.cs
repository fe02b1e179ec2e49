/*
 * Describes a named entry filter of a project: a title, a filter expression kept as a DevExpress
 * criteria string, and optional view settings for the entry list. On writing, the criteria string
 * is parsed with CriteriaOperator.Parse and turned into predicate text by
 * NSPredicateWhereGenerator. On reading, NSPredicateParser turns predicate text back into a
 * criteria string, and the raw text is kept in _macPredicateFormat. View settings come into
 * existence on load as soon as any view element appears, and after that all eight of them are
 * written.
 */
using System;
using System.Text;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using iMeetingX.Properties;

namespace iMeetingX.DataModel
{
    public class IMMeetingEntryFilter : IMDataObject
    {
        public IMProject _project;
        public string _title;
        /// <summary>
        /// Neither IsCustomFilter nor FilterName is written or read by the XML methods here.
        /// </summary>
        public bool IsCustomFilter { get; set; }
        public string FilterName { get; set; }
        /// <summary>
        /// Holds the predicate text exactly as loaded. The writer does not use it; it builds new
        /// predicate text from _filterString.
        /// </summary>
        public string _macPredicateFormat;
        private string _filterString;
        private EntryFilterViewSettings _customViewSettings;

        public IMMeetingEntryFilter(IMProject project, string name)
        {
            _project = project;
            _title = null;
            FilterName = name;
        }

        public IMProject Project
        {
            get {
                return _project;
            }
            set {
                _project = value;
            }
        }

        public string Title
        {
            get {
                return _title;
            }
            set {
                _title = value;
            }
        }

        public string FilterString
        {
            get { return _filterString; }
            set { _filterString = value; }
        }

        public EntryFilterViewSettings CustomViewSettings
        {
            get { return _customViewSettings; }
            set { _customViewSettings = value; }
        }

        /// <summary>
        /// Creates the settings on first use so the loader can assign fields without null checks.
        /// This also makes CustomViewSettings non-null from then on, which turns on the
        /// view-settings block in the writer.
        /// </summary>
        private EntryFilterViewSettings viewSettings
        {
            get
            {
                if (_customViewSettings == null) {
                    _customViewSettings = new EntryFilterViewSettings();
                }
                return _customViewSettings;
            }
         }

        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            string newIndentation = indentation + "  ";

            sb.AppendFormat("{0}<FilterDefinition>\r\n", indentation);
            if (!String.IsNullOrEmpty(_title)) {
                sb.AppendFormat("{0}<Title>{1}</Title>\r\n", newIndentation, Utils.EncodeStringForXML(_title));
            }

            if (!String.IsNullOrEmpty(_filterString)) {
                OperandValue[] ov;

                // The filter is written as a predicate format string
                string predicateFormat = NSPredicateWhereGenerator.Parse(CriteriaOperator.Parse(_filterString, out ov));
                sb.AppendFormat("{0}<Predicate>{1}</Predicate>\r\n", newIndentation, Utils.EncodeStringForXML(predicateFormat));
            }

            if (_customViewSettings != null) {
                sb.AppendFormat("{0}<EntriesSortKey>{1}</EntriesSortKey>\r\n", newIndentation, _customViewSettings.EntriesSortKey);
                // Booleans are written as 1 or 0 and read back through Utils.StringToBool.
                sb.AppendFormat("{0}<EntriesSortAscending>{1}</EntriesSortAscending>\r\n", newIndentation, _customViewSettings.EntriesSortAscending ? 1 : 0);
                sb.AppendFormat("{0}<EntriesShowWholeTitle>{1}</EntriesShowWholeTitle>\r\n", newIndentation, _customViewSettings.EntriesShowWholeTitle ? 1 : 0);
                sb.AppendFormat("{0}<EntriesShowMeetings>{1}</EntriesShowMeetings>\r\n", newIndentation, _customViewSettings.EntriesShowMeetings ? 1 : 0);
                sb.AppendFormat("{0}<EntriesShowDescription>{1}</EntriesShowDescription>\r\n", newIndentation, _customViewSettings.EntriesShowDescription ? 1 : 0);
                sb.AppendFormat("{0}<EntriesGroupByDate>{1}</EntriesGroupByDate>\r\n", newIndentation, _customViewSettings.EntriesGroupByDate ? 1 : 0);
                sb.AppendFormat("{0}<EntriesMaxMeetings>{1}</EntriesMaxMeetings>\r\n", newIndentation, _customViewSettings.EntriesMaxMeetings);
                sb.AppendFormat("{0}<EntriesMaxDescriptionLines>{1}</EntriesMaxDescriptionLines>\r\n", newIndentation, _customViewSettings.EntriesMaxDescriptionLines);
            }

            sb.AppendFormat("{0}</FilterDefinition>\r\n", indentation);
        }

        /// <summary>
        /// A predicate that fails to convert makes the method return false at once. The elements
        /// after it stay unread, while the fields already loaded are kept.
        /// </summary>
        public override bool LoadXMLRepresentation(System.Xml.XmlNode parentNode)
        {
            foreach (XmlNode childNode in parentNode.ChildNodes) {
                if (childNode.Name.Equals("Title", StringComparison.OrdinalIgnoreCase)) {
                    _title = childNode.InnerText;
                } else if (childNode.Name.Equals("Predicate", StringComparison.OrdinalIgnoreCase)) {
                    _macPredicateFormat = childNode.InnerText;
                    try {
                        _filterString = NSPredicateParser.Parse(childNode.InnerText);
                        // Prints the raw predicate and its converted filter string each time one
                        // is loaded.
                        Console.WriteLine("Filter: {0}, {1}", childNode.InnerText, _filterString);
                    } catch {
                        // The bare catch turns any exception from the parser into a false result.
                        return false;
                    }
                } else if (childNode.Name.Equals("EntriesSortKey", StringComparison.OrdinalIgnoreCase)) {
                    viewSettings.EntriesSortKey = childNode.InnerText;
                } else if (childNode.Name.Equals("EntriesSortAscending", StringComparison.OrdinalIgnoreCase)) {
                    // Sort order falls back to ascending, and the other view values fall back to
                    // the application's Perform settings.
                    viewSettings.EntriesSortAscending = Utils.StringToBool(childNode.InnerText, true);
                } else if (childNode.Name.Equals("EntriesShowWholeTitle", StringComparison.OrdinalIgnoreCase)) {
                    viewSettings.EntriesShowWholeTitle = Utils.StringToBool(childNode.InnerText, Properties.Settings.Default.PerformEntriesShowWholeTitle);
                } else if (childNode.Name.Equals("EntriesShowMeetings", StringComparison.OrdinalIgnoreCase)) {
                    viewSettings.EntriesShowMeetings = Utils.StringToBool(childNode.InnerText, Properties.Settings.Default.PerformEntriesShowMeetings);
                } else if (childNode.Name.Equals("EntriesShowDescription", StringComparison.OrdinalIgnoreCase)) {
                    viewSettings.EntriesShowDescription = Utils.StringToBool(childNode.InnerText, Properties.Settings.Default.PerformEntriesShowDescription);
                } else if (childNode.Name.Equals("EntriesGroupByDate", StringComparison.OrdinalIgnoreCase)) {
                    viewSettings.EntriesGroupByDate = Utils.StringToBool(childNode.InnerText, Properties.Settings.Default.PerformEntriesGroupByDate);
                } else if (childNode.Name.Equals("EntriesMaxMeetings", StringComparison.OrdinalIgnoreCase)) {
                    viewSettings.EntriesMaxMeetings = Utils.StringToInt32(childNode.InnerText, Properties.Settings.Default.PerformEntriesMaxMeetings);
                } else if (childNode.Name.Equals("EntriesMaxDescriptionLines", StringComparison.OrdinalIgnoreCase)) {
                    viewSettings.EntriesMaxDescriptionLines = Utils.StringToInt32(childNode.InnerText, Properties.Settings.Default.PerformEntriesMaxDescriptionLines);
                }
            }
            return true;
        }
    }
}
