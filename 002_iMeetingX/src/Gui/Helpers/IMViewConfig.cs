/*
 * Holds per-view layout state for four screens (Initiate, Plan, Perform, Archive) and moves it
 * between three places: the application's Settings.Default store, an indented XML fragment, and
 * lookup by property name. Each subclass constructor seeds its properties from Settings.Default,
 * and SaveToRegistry copies them back. XMLRepresentationWithIndentation appends one wrapper
 * element with one child per property, and LoadXMLRepresentation reads those children back by
 * name. The property, its settings key and its XML tag must stay paired across all four members of
 * a subclass, because nothing checks that they match. ValueForKey and SetValueForKey in the base
 * class reach any subclass property by name through reflection, with no per-class code.
 */
using System;
using System.Text;
using iMeetingX.Properties;
using System.Reflection;
using System.Xml;

namespace iMeetingX.Gui.Helpers
{
    /// <summary>
    /// Gives every view configuration a common shape. The three persistence hooks are empty
    /// virtuals that subclasses override, while the key lookups work on any subclass through
    /// reflection. Calling a hook on a plain IMViewConfigBase does nothing, and its
    /// LoadXMLRepresentation reports false.
    /// </summary>
    public class IMViewConfigBase
    {
        /// <summary>
        /// Empty here. Every override calls it before writing its own values into Settings.Default,
        /// so anything written at this level would come first.
        /// </summary>
        virtual public void SaveToRegistry()
        {
        }

        /// <summary>
        /// Appends nothing here. Subclasses write their wrapper element at the given indentation
        /// and its children two spaces deeper, with each line ending in CRLF.
        /// </summary>
        virtual public void XMLRepresentationWithIndentation(StringBuilder sb, String indentation)
        {
        }

        /// <summary>
        /// Returns false to signal that nothing was read. Every override shown returns true
        /// regardless of which children matched, even when none did.
        /// </summary>
        virtual public bool LoadXMLRepresentation(XmlNode parentNode)
        {
            return false;
        }

        /// <summary>
        /// Finds a public property whose name equals key, ignoring case, and returns its value
        /// boxed. GetType() gives the runtime type, so subclass properties are found. Example:
        /// ValueForKey("leftpanelwidth") on an IMViewConfigPerform returns its LeftPanelWidth as a
        /// boxed int. The property list is scanned again on every call.
        /// </summary>
        virtual public object ValueForKey(string key)
        {
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                // OrdinalIgnoreCase compares character codes without culture rules, so
                // "LEFTPANELWIDTH" matches "LeftPanelWidth". The first match in GetProperties
                // order wins.
                if (pi.Name.Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return pi.GetValue(this);
                }
            }
            // A key that names no property ends in a plain Exception, not a null result, so a null
            // return only ever means the property itself held null.
            throw(new Exception("Unknown Property"));
        }

        /// <summary>
        /// Uses the same case-insensitive name search as ValueForKey, but assigns value through
        /// reflection. The value must already be of the property's type, because no conversion is
        /// attempted. Example: passing a boxed int to a bool property such as LeftPanelVisible
        /// makes PropertyInfo.SetValue throw an ArgumentException.
        /// </summary>
        virtual public void SetValueForKey(string key, Object value)
        {
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                if (pi.Name.Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    pi.SetValue(this, value);
                    // Stops at the first matching property, so the trailing throw is reached only
                    // when no name matched.
                    return;
                }
            }
            // Reached only when no public property has the key's name, so nothing has been
            // assigned at that point.
            throw (new Exception("Unknown Property"));
        }
    }

    /// <summary>
    /// Layout state for the Initiate view: three expander flags, two panel widths and the
    /// attachment-list detail flag. The XML tags differ from the property names (Panel1Expanded for
    /// ProjectPropsExpanded, GroupsPanelWidth for GroupPanelWidth). Renaming a property therefore
    /// needs no XML change, but renaming a tag would stop existing fragments from loading that
    /// value.
    /// </summary>
    public class IMViewConfigInitiate : IMViewConfigBase
    {
        public bool ProjectPropsExpanded { get; set; }
        public bool ParticipantsExpanded { get; set; }
        public bool MeetingTypesExpanded { get; set; }
        public int GroupPanelWidth { get; set; }
        public int ParticipantsPanelWidth { get; set; }
        public bool AttachmentListShowsDetails { get; set; }

        /// <summary>
        /// Seeds every property from Settings.Default, so a new instance reflects the last stored
        /// layout even if no XML is ever loaded into it.
        /// </summary>
        public IMViewConfigInitiate() : base()
        {
            ProjectPropsExpanded = Settings.Default.InitiatePanel1Expanded;
            ParticipantsExpanded = Settings.Default.InitiatePanel2Expanded;
            MeetingTypesExpanded = Settings.Default.InitiatePanel3Expanded;
            GroupPanelWidth = Settings.Default.InitiateGroupsPanelWidth;
            ParticipantsPanelWidth = Settings.Default.InitiateParticipantsPanelWidth;
            AttachmentListShowsDetails = Settings.Default.InitiateAttachmentListShowsDetails;
        }


        /// <summary>
        /// Copies each property back to its Settings.Default key, mirroring the constructor. It
        /// only assigns the values and does not itself call Settings.Default.Save.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Settings.Default.InitiatePanel1Expanded = ProjectPropsExpanded;
            Settings.Default.InitiatePanel2Expanded = ParticipantsExpanded;
            Settings.Default.InitiatePanel3Expanded = MeetingTypesExpanded;
            Settings.Default.InitiateGroupsPanelWidth = GroupPanelWidth;
            Settings.Default.InitiateParticipantsPanelWidth = ParticipantsPanelWidth;
            Settings.Default.InitiateAttachmentListShowsDetails = AttachmentListShowsDetails;
        }

        /// <summary>
        /// Writes one Initiate element at the given indentation with six children two spaces
        /// deeper. Booleans are written as 1 or 0 and widths as decimal numbers. Example with
        /// indentation "  ", ProjectPropsExpanded true and GroupPanelWidth 200: "
        /// &lt;Initiate&gt;", then "    &lt;Panel1Expanded&gt;1&lt;/Panel1Expanded&gt;", and so on
        /// through "    &lt;GroupsPanelWidth&gt;200&lt;/GroupsPanelWidth&gt;", then "
        /// &lt;/Initiate&gt;".
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, String indentation)
        {
            base.XMLRepresentationWithIndentation(sb, indentation);
            String childIndentation = indentation + "  ";

            sb.AppendFormat("{0}<Initiate>\r\n", indentation);
            // The 1 or 0 text written here is what LoadXMLRepresentation later hands to
            // Utils.StringToBool, so the writer and the loader must agree on this form.
            sb.AppendFormat("{0}<Panel1Expanded>{1}</Panel1Expanded>\r\n", childIndentation, ProjectPropsExpanded ? 1 : 0);
            sb.AppendFormat("{0}<Panel2Expanded>{1}</Panel2Expanded>\r\n", childIndentation, ParticipantsExpanded ? 1 : 0);
            sb.AppendFormat("{0}<Panel3Expanded>{1}</Panel3Expanded>\r\n", childIndentation, MeetingTypesExpanded ? 1 : 0);
            sb.AppendFormat("{0}<AttachmentListShowsDetails>{1}</AttachmentListShowsDetails>\r\n", childIndentation, AttachmentListShowsDetails ? 1 : 0);
            sb.AppendFormat("{0}<GroupsPanelWidth>{1}</GroupsPanelWidth>\r\n", childIndentation, GroupPanelWidth);
            sb.AppendFormat("{0}<ParticipantsPanelWidth>{1}</ParticipantsPanelWidth>\r\n", childIndentation, ParticipantsPanelWidth);
            sb.AppendFormat("{0}</Initiate>\r\n", indentation);
        }

        /// <summary>
        /// Reads the direct children of parentNode, so the caller passes the Initiate element
        /// itself, not its parent. Tags match case-insensitively and unknown tags are skipped. A
        /// missing tag leaves the current value in place, and a repeated tag overwrites, so the
        /// last one wins. Each value's text goes to a Utils converter together with the matching
        /// Settings.Default value.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                if (childNode.Name.Equals("Panel1Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    ProjectPropsExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.InitiatePanel1Expanded);
                }
                else if (childNode.Name.Equals("Panel2Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    ParticipantsExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.InitiatePanel2Expanded);
                }
                else if (childNode.Name.Equals("Panel3Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    MeetingTypesExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.InitiatePanel3Expanded);
                }
                else if (childNode.Name.Equals("AttachmentListShowsDetails", StringComparison.OrdinalIgnoreCase))
                {
                    AttachmentListShowsDetails = Utils.StringToBool(childNode.InnerText, Settings.Default.InitiateAttachmentListShowsDetails);
                }
                else if (childNode.Name.Equals("GroupsPanelWidth", StringComparison.OrdinalIgnoreCase))
                {
                    // Width text goes through Utils.StringToInt32 along with the stored width. The
                    // tag is GroupsPanelWidth while the property is GroupPanelWidth.
                    GroupPanelWidth = Utils.StringToInt32(childNode.InnerText, Settings.Default.InitiateGroupsPanelWidth);
                }
                else if (childNode.Name.Equals("ParticipantsPanelWidth", StringComparison.OrdinalIgnoreCase))
                {
                    ParticipantsPanelWidth = Utils.StringToInt32(childNode.InnerText, Settings.Default.InitiateParticipantsPanelWidth);
                }
            }
            // Returns true whether or not any child matched, so an empty Initiate element still
            // counts as loaded and keeps every constructor value.
            return true;
        }
    }

    /// <summary>
    /// Layout state for the Plan view: five expander flags, plus left panel visibility, left panel
    /// width and the meetings panel height. The trailing comments give each flag's panel number,
    /// which also appears in its XML tag and Settings.Default key.
    /// </summary>
    public class IMViewConfigPlan : IMViewConfigBase
    {
        public bool MeetingPropsExpanded { get; set; } // Panel 1
        public bool ParticipantsExpanded { get; set; } // Panel 2
        public bool ObjectivesExpanded { get; set; } // Panel 3
        public bool AgendaExpanded { get; set; } // Panel 4
        public bool AttachmentsExpanded { get; set; } // Panel 5
        public bool LeftPanelVisible { get; set; } 
        public int LeftPanelWidth { get; set; }
        public int MeetingPanelHeight { get; set; }

        /// <summary>
        /// Loads from the Plan keys of Settings.Default. MeetingPanelHeight comes from
        /// PlanMeetingsPanelHeight, with the plural in both the key and the XML tag.
        /// </summary>
        public IMViewConfigPlan() : base()
        {
            MeetingPropsExpanded = Settings.Default.PlanPanel1Expanded;
            ParticipantsExpanded = Settings.Default.PlanPanel2Expanded;
            ObjectivesExpanded = Settings.Default.PlanPanel3Expanded;
            AgendaExpanded = Settings.Default.PlanPanel4Expanded;
            AttachmentsExpanded = Settings.Default.PlanPanel5Expanded;
            LeftPanelVisible = Settings.Default.PlanLeftPanelVisible;
            LeftPanelWidth = Settings.Default.PlanLeftPanelWidth;
            MeetingPanelHeight = Settings.Default.PlanMeetingsPanelHeight;
        }

        /// <summary>
        /// Writes all eight properties back to their Plan keys. Keep this list in step with the
        /// constructor: a property missing here would revert to its old stored value the next time
        /// an instance is constructed.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Settings.Default.PlanPanel1Expanded = MeetingPropsExpanded;
            Settings.Default.PlanPanel2Expanded = ParticipantsExpanded;
            Settings.Default.PlanPanel3Expanded = ObjectivesExpanded;
            Settings.Default.PlanPanel4Expanded = AgendaExpanded;
            Settings.Default.PlanPanel5Expanded = AttachmentsExpanded;
            Settings.Default.PlanLeftPanelVisible = LeftPanelVisible;
            Settings.Default.PlanLeftPanelWidth = LeftPanelWidth;
            Settings.Default.PlanMeetingsPanelHeight = MeetingPanelHeight;
        }

        /// <summary>
        /// Emits a Plan element with eight children in property order. LeftPanelVisible and the
        /// five panel flags become 1 or 0, while LeftPanelWidth and MeetingPanelHeight stay
        /// numeric.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, String indentation)
        {
            base.XMLRepresentationWithIndentation(sb, indentation);

            String childIndentation = indentation + "  ";

            sb.AppendFormat("{0}<Plan>\r\n", indentation);
            sb.AppendFormat("{0}<Panel1Expanded>{1}</Panel1Expanded>\r\n", childIndentation, MeetingPropsExpanded ? 1 : 0);
            sb.AppendFormat("{0}<Panel2Expanded>{1}</Panel2Expanded>\r\n", childIndentation, ParticipantsExpanded ? 1 : 0);
            sb.AppendFormat("{0}<Panel3Expanded>{1}</Panel3Expanded>\r\n", childIndentation, ObjectivesExpanded ? 1 : 0);
            sb.AppendFormat("{0}<Panel4Expanded>{1}</Panel4Expanded>\r\n", childIndentation, AgendaExpanded ? 1 : 0);
            sb.AppendFormat("{0}<Panel5Expanded>{1}</Panel5Expanded>\r\n", childIndentation, AttachmentsExpanded ? 1 : 0);
            sb.AppendFormat("{0}<LeftPanelVisible>{1}</LeftPanelVisible>\r\n", childIndentation, LeftPanelVisible ? 1 : 0);
            sb.AppendFormat("{0}<LeftPanelWidth>{1}</LeftPanelWidth>\r\n", childIndentation, LeftPanelWidth);
            sb.AppendFormat("{0}<MeetingsPanelHeight>{1}</MeetingsPanelHeight>\r\n", childIndentation, MeetingPanelHeight);
            sb.AppendFormat("{0}</Plan>\r\n", indentation);
        }

        /// <summary>
        /// Mirrors XMLRepresentationWithIndentation for the children of a Plan element. Matching
        /// ignores both case and child order, so a fragment with reordered or lowercase tags still
        /// loads.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                if (childNode.Name.Equals("Panel1Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    MeetingPropsExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PlanPanel1Expanded);
                }
                else if (childNode.Name.Equals("Panel2Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    ParticipantsExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PlanPanel2Expanded);
                }
                else if (childNode.Name.Equals("Panel3Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    ObjectivesExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PlanPanel3Expanded);
                }
                else if (childNode.Name.Equals("Panel4Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    AgendaExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PlanPanel4Expanded);
                }
                else if (childNode.Name.Equals("Panel5Expanded", StringComparison.OrdinalIgnoreCase))
                {
                    AttachmentsExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PlanPanel5Expanded);
                }
                else if (childNode.Name.Equals("LeftPanelVisible", StringComparison.OrdinalIgnoreCase))
                {
                    LeftPanelVisible = Utils.StringToBool(childNode.InnerText, Settings.Default.PlanLeftPanelVisible);
                }
                else if (childNode.Name.Equals("LeftPanelWidth", StringComparison.OrdinalIgnoreCase))
                {
                    LeftPanelWidth = Utils.StringToInt32(childNode.InnerText, Settings.Default.PlanLeftPanelWidth);
                }
                else if (childNode.Name.Equals("MeetingsPanelHeight", StringComparison.OrdinalIgnoreCase))
                {
                    // The tag is MeetingsPanelHeight while the property is MeetingPanelHeight.
                    // Both must stay as written for saved fragments to round-trip.
                    MeetingPanelHeight = Utils.StringToInt32(childNode.InnerText, Settings.Default.PlanMeetingsPanelHeight);
                }
            }
            // Always true, as in the other subclasses.
            return true;
        }
    }

    /// <summary>
    /// Layout and list-display state for the Perform view: side panel visibility and sizes,
    /// inspector section flags, and the options for sorting, grouping and trimming entries. After
    /// construction or a load, EntriesMaxMeetings and EntriesMaxDescriptionLines are never left at
    /// 0, because a 0 is replaced by 99.
    /// </summary>
    public class IMViewConfigPerform : IMViewConfigBase
    {
        public bool LeftPanelVisible { get; set; }
        public bool RightPanelVisible { get; set; }
        public int LeftPanelWidth { get; set; }
        public int RightPanelWidth { get; set; }
        public int FilterPanelHeight { get; set; }
        public bool InspectorSectionTitleExpanded { get; set; }
        public bool InspectorSectionDescriptionExpanded { get; set; }
        public bool InspectorSectionInformationExpanded { get; set; }
        public bool InspectorSectionMeetingsExpanded { get; set; }
        public bool InspectorSectionAttachmentsExpanded { get; set; }
        public String EntriesSortKey { get; set; }
        public bool EntriesSortAscending { get; set; }
        public bool EntriesShowWholeTitle { get; set; }
        public bool EntriesShowDescription { get; set; }
        public bool EntriesShowMeetings { get; set; }
        public bool EntriesGroupByDate { get; set; }
        public int EntriesMaxMeetings { get; set; }
        public int EntriesMaxDescriptionLines { get; set; }

        /// <summary>
        /// Reads the Perform keys of Settings.Default. FilterPanelHeight is fed from
        /// PerformSmartListPanelHeight, which matches the tag name the XML uses.
        /// </summary>
        public IMViewConfigPerform() : base()
        {
            LeftPanelVisible = Settings.Default.PerformLeftPanelVisible;
            RightPanelVisible = Settings.Default.PerformRightPanelVisible;
            LeftPanelWidth = Settings.Default.PerformLeftPanelWidth;
            RightPanelWidth = Settings.Default.PerformRightPanelWidth;
            FilterPanelHeight = Settings.Default.PerformSmartListPanelHeight;
            EntriesSortKey = Settings.Default.PerformEntriesSortKey;
            EntriesSortAscending = Settings.Default.PerformEntriesSortAscending;
            EntriesShowWholeTitle = Settings.Default.PerformEntriesShowWholeTitle;
            EntriesShowDescription = Settings.Default.PerformEntriesShowDescription;
            EntriesShowMeetings = Settings.Default.PerformEntriesShowMeetings;
            EntriesGroupByDate = Settings.Default.PerformEntriesGroupByDate;
            EntriesMaxMeetings = Settings.Default.PerformEntriesMaxMeetings;
            EntriesMaxDescriptionLines = Settings.Default.PerformEntriesMaxDescriptionLines;

            // A stored limit of 0 becomes 99. Example: if PerformEntriesMaxMeetings holds 0,
            // EntriesMaxMeetings becomes 99, while a stored 5 stays 5. Negative numbers pass
            // through unchanged.
            if (EntriesMaxMeetings == 0)
            {
                EntriesMaxMeetings = 99;
            }

            // Applies the same 0-to-99 replacement to the description line limit. The two checks
            // are independent, so their order does not matter.
            if (EntriesMaxDescriptionLines == 0)
            {
                EntriesMaxDescriptionLines = 99;
            }

            InspectorSectionTitleExpanded = Settings.Default.PerformInspectorSectionTitleExpanded;
            InspectorSectionDescriptionExpanded = Settings.Default.PerformInspectorSectionDescriptionExpanded;
            InspectorSectionInformationExpanded = Settings.Default.PerformInspectorSectionInformationExpanded;
            InspectorSectionMeetingsExpanded = Settings.Default.PerformInspectorSectionMeetingsExpanded;
            InspectorSectionAttachmentsExpanded = Settings.Default.PerformInspectorSectionAttachmentsExpanded;
        }

        /// <summary>
        /// Copies all eighteen properties to Settings.Default, including any 99 that replaced a
        /// stored 0, so after one save the stored limit reads 99 rather than 0.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Settings.Default.PerformLeftPanelVisible = LeftPanelVisible;
            Settings.Default.PerformRightPanelVisible = RightPanelVisible;
            Settings.Default.PerformLeftPanelWidth = LeftPanelWidth;
            Settings.Default.PerformRightPanelWidth = RightPanelWidth;
            Settings.Default.PerformSmartListPanelHeight = FilterPanelHeight;
            Settings.Default.PerformEntriesSortKey = EntriesSortKey;
            Settings.Default.PerformEntriesSortAscending = EntriesSortAscending;
            Settings.Default.PerformEntriesShowWholeTitle = EntriesShowWholeTitle;
            Settings.Default.PerformEntriesShowMeetings = EntriesShowMeetings;
            Settings.Default.PerformEntriesShowDescription = EntriesShowDescription;
            Settings.Default.PerformEntriesGroupByDate = EntriesGroupByDate;
            Settings.Default.PerformEntriesMaxMeetings = EntriesMaxMeetings;
            Settings.Default.PerformEntriesMaxDescriptionLines = EntriesMaxDescriptionLines;
            Settings.Default.PerformInspectorSectionTitleExpanded = InspectorSectionTitleExpanded;
            Settings.Default.PerformInspectorSectionDescriptionExpanded = InspectorSectionDescriptionExpanded;
            Settings.Default.PerformInspectorSectionInformationExpanded = InspectorSectionInformationExpanded;
            Settings.Default.PerformInspectorSectionMeetingsExpanded = InspectorSectionMeetingsExpanded;
            Settings.Default.PerformInspectorSectionAttachmentsExpanded = InspectorSectionAttachmentsExpanded;
        }

        /// <summary>
        /// Emits a Perform element with eighteen children. Two tags differ from their properties:
        /// SmartListPanelHeight carries FilterPanelHeight, and InspectorSectionLinksExpanded
        /// carries InspectorSectionMeetingsExpanded. LoadXMLRepresentation reads the same tags, so
        /// each pair must change together.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, String indentation)
        {
            base.XMLRepresentationWithIndentation(sb, indentation);
            String childIndentation = indentation + "  ";

            sb.AppendFormat("{0}<Perform>\r\n", indentation);
            sb.AppendFormat("{0}<LeftPanelVisible>{1}</LeftPanelVisible>\r\n", childIndentation, LeftPanelVisible ? 1 : 0);
            sb.AppendFormat("{0}<RightPanelVisible>{1}</RightPanelVisible>\r\n", childIndentation, RightPanelVisible ? 1 : 0);
            sb.AppendFormat("{0}<LeftPanelWidth>{1}</LeftPanelWidth>\r\n", childIndentation, LeftPanelWidth);
            sb.AppendFormat("{0}<RightPanelWidth>{1}</RightPanelWidth>\r\n", childIndentation, RightPanelWidth);
            sb.AppendFormat("{0}<SmartListPanelHeight>{1}</SmartListPanelHeight>\r\n", childIndentation, FilterPanelHeight);
            sb.AppendFormat("{0}<InspectorSectionTitleExpanded>{1}</InspectorSectionTitleExpanded>\r\n", childIndentation, InspectorSectionTitleExpanded ? 1 : 0);
            sb.AppendFormat("{0}<InspectorSectionDescriptionExpanded>{1}</InspectorSectionDescriptionExpanded>\r\n", childIndentation, InspectorSectionDescriptionExpanded ? 1 : 0);
            sb.AppendFormat("{0}<InspectorSectionInformationExpanded>{1}</InspectorSectionInformationExpanded>\r\n", childIndentation, InspectorSectionInformationExpanded ? 1 : 0);
            sb.AppendFormat("{0}<InspectorSectionLinksExpanded>{1}</InspectorSectionLinksExpanded>\r\n", childIndentation, InspectorSectionMeetingsExpanded ? 1 : 0);
            sb.AppendFormat("{0}<InspectorSectionAttachmentsExpanded>{1}</InspectorSectionAttachmentsExpanded>\r\n", childIndentation, InspectorSectionAttachmentsExpanded ? 1 : 0);
            // The sort key is inserted as written. A null key produces an empty element, which
            // LoadXMLRepresentation answers with the stored Settings.Default key.
            sb.AppendFormat("{0}<EntriesSortKey>{1}</EntriesSortKey>\r\n", childIndentation, EntriesSortKey);
            sb.AppendFormat("{0}<EntriesSortAscending>{1}</EntriesSortAscending>\r\n", childIndentation, EntriesSortAscending ? 1 : 0);
            sb.AppendFormat("{0}<EntriesShowWholeTitle>{1}</EntriesShowWholeTitle>\r\n", childIndentation, EntriesShowWholeTitle ? 1 : 0);
            sb.AppendFormat("{0}<EntriesShowMeetings>{1}</EntriesShowMeetings>\r\n", childIndentation, EntriesShowMeetings ? 1 : 0);
            sb.AppendFormat("{0}<EntriesShowDescription>{1}</EntriesShowDescription>\r\n", childIndentation, EntriesShowDescription ? 1 : 0);
            sb.AppendFormat("{0}<EntriesGroupByDate>{1}</EntriesGroupByDate>\r\n", childIndentation, EntriesGroupByDate ? 1 : 0);
            sb.AppendFormat("{0}<EntriesMaxMeetings>{1}</EntriesMaxMeetings>\r\n", childIndentation, EntriesMaxMeetings);
            sb.AppendFormat("{0}<EntriesMaxDescriptionLines>{1}</EntriesMaxDescriptionLines>\r\n", childIndentation, EntriesMaxDescriptionLines);
            sb.AppendFormat("{0}</Perform>\r\n", indentation);
        }

        /// <summary>
        /// Reads the children of a Perform element by tag, ignoring case. Unnamed children are
        /// skipped, and absent tags keep their current values. The 0-to-99 rule runs after the
        /// loop, so it also covers a 0 that was already present before the call.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                if (childNode.Name.Equals("LeftPanelVisible", StringComparison.OrdinalIgnoreCase))
                {
                    LeftPanelVisible = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformLeftPanelVisible);
                }
                else if (childNode.Name.Equals("RightPanelVisible", StringComparison.OrdinalIgnoreCase))
                {
                    RightPanelVisible = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformRightPanelVisible);
                }
                else if (childNode.Name.Equals("LeftPanelWidth", StringComparison.OrdinalIgnoreCase))
                {
                    LeftPanelWidth = Utils.StringToInt32(childNode.InnerText, Settings.Default.PerformLeftPanelWidth);
                }
                else if (childNode.Name.Equals("RightPanelWidth", StringComparison.OrdinalIgnoreCase))
                {
                    RightPanelWidth = Utils.StringToInt32(childNode.InnerText, Settings.Default.PerformRightPanelWidth);
                }
                else if (childNode.Name.Equals("SmartListPanelHeight", StringComparison.OrdinalIgnoreCase))
                {
                    FilterPanelHeight = Utils.StringToInt32(childNode.InnerText, Settings.Default.PerformSmartListPanelHeight);
                }
                else if (childNode.Name.Equals("InspectorSectionTitleExpanded", StringComparison.OrdinalIgnoreCase))
                {
                    InspectorSectionTitleExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformInspectorSectionTitleExpanded);
                }
                else if (childNode.Name.Equals("InspectorSectionDescriptionExpanded", StringComparison.OrdinalIgnoreCase))
                {
                    InspectorSectionDescriptionExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformInspectorSectionDescriptionExpanded);
                }
                else if (childNode.Name.Equals("InspectorSectionInformationExpanded", StringComparison.OrdinalIgnoreCase))
                {
                    InspectorSectionInformationExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformInspectorSectionInformationExpanded);
                }
                else if (childNode.Name.Equals("InspectorSectionLinksExpanded", StringComparison.OrdinalIgnoreCase))
                {
                    InspectorSectionMeetingsExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformInspectorSectionMeetingsExpanded);
                }
                else if (childNode.Name.Equals("InspectorSectionAttachmentsExpanded", StringComparison.OrdinalIgnoreCase))
                {
                    InspectorSectionAttachmentsExpanded = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformInspectorSectionAttachmentsExpanded);
                }
                else if (childNode.Name.Equals("EntriesSortKey", StringComparison.OrdinalIgnoreCase))
                {
                    // No converter is used here, unlike the other entries. Non-empty text is taken
                    // verbatim, while empty text falls back to
                    // Settings.Default.PerformEntriesSortKey. Whitespace-only text counts as
                    // non-empty and is kept.
                    EntriesSortKey = !String.IsNullOrEmpty(childNode.InnerText) ? childNode.InnerText : Settings.Default.PerformEntriesSortKey;
                }
                else if (childNode.Name.Equals("EntriesSortAscending", StringComparison.OrdinalIgnoreCase))
                {
                    EntriesSortAscending = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformEntriesSortAscending);
                }
                else if (childNode.Name.Equals("EntriesShowWholeTitle", StringComparison.OrdinalIgnoreCase))
                {
                    EntriesShowWholeTitle = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformEntriesShowWholeTitle);
                }
                else if (childNode.Name.Equals("EntriesShowMeetings", StringComparison.OrdinalIgnoreCase))
                {
                    EntriesShowMeetings = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformEntriesShowMeetings);
                }
                else if (childNode.Name.Equals("EntriesShowDescription", StringComparison.OrdinalIgnoreCase))
                {
                    EntriesShowDescription = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformEntriesShowDescription);
                }
                else if (childNode.Name.Equals("EntriesGroupByDate", StringComparison.OrdinalIgnoreCase))
                {
                    EntriesGroupByDate = Utils.StringToBool(childNode.InnerText, Settings.Default.PerformEntriesGroupByDate);
                }
                else if (childNode.Name.Equals("EntriesMaxMeetings", StringComparison.OrdinalIgnoreCase))
                {
                    // The limit read here may be 0. The check after the loop decides the final
                    // value.
                    EntriesMaxMeetings = Utils.StringToInt32(childNode.InnerText, Settings.Default.PerformEntriesMaxMeetings);
                }
                else if (childNode.Name.Equals("EntriesMaxDescriptionLines", StringComparison.OrdinalIgnoreCase))
                {
                    EntriesMaxDescriptionLines = Utils.StringToInt32(childNode.InnerText, Settings.Default.PerformEntriesMaxDescriptionLines);
                }
            }

            // Runs once after every child has been read, so a 0 from the XML or from the
            // converter's result is replaced whichever tag came last. Example:
            // <EntriesMaxMeetings>0</EntriesMaxMeetings> leaves EntriesMaxMeetings at 99.
            if (EntriesMaxMeetings == 0)
            {
                EntriesMaxMeetings = 99;
            }

            if (EntriesMaxDescriptionLines == 0)
            {
                EntriesMaxDescriptionLines = 99;
            }

            // Returns true even when parentNode has no children.
            return true;
        }
    }

    /// <summary>
    /// Layout state for the Archive view: only left panel visibility and width, stored under the
    /// Archive keys of Settings.Default and written as an Archive element.
    /// </summary>
    public class IMViewConfigArchive : IMViewConfigBase
    {
        public bool LeftPanelVisible { get; set; }
        public int LeftPanelWidth { get; set; }

        public IMViewConfigArchive() : base()
        {
            LeftPanelVisible = Settings.Default.ArchiveLeftPanelVisible;
            LeftPanelWidth = Settings.Default.ArchiveLeftPanelWidth;
        }

        /// <summary>
        /// Copies both properties to their Archive settings keys after the empty base call.
        /// </summary>
        public override void SaveToRegistry()
        {
            base.SaveToRegistry();

            Settings.Default.ArchiveLeftPanelVisible = LeftPanelVisible;
            Settings.Default.ArchiveLeftPanelWidth = LeftPanelWidth;
        }

        /// <summary>
        /// Produces four lines. With indentation "", LeftPanelVisible false and LeftPanelWidth 250,
        /// the output is &lt;Archive&gt;, then &lt;LeftPanelVisible&gt;0&lt;/LeftPanelVisible&gt;
        /// and &lt;LeftPanelWidth&gt;250&lt;/LeftPanelWidth&gt; indented by two spaces, then
        /// &lt;/Archive&gt;, each line ending in CRLF.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, String indentation)
        {
            base.XMLRepresentationWithIndentation(sb, indentation);
            String childIndentation = indentation + "  ";

            sb.AppendFormat("{0}<Archive>\r\n", indentation);
            sb.AppendFormat("{0}<LeftPanelVisible>{1}</LeftPanelVisible>\r\n", childIndentation, LeftPanelVisible ? 1 : 0);
            sb.AppendFormat("{0}<LeftPanelWidth>{1}</LeftPanelWidth>\r\n", childIndentation, LeftPanelWidth);
            sb.AppendFormat("{0}</Archive>\r\n", indentation);
        }

        /// <summary>
        /// Uses the same tag-by-tag reading as the other views, limited to LeftPanelVisible and
        /// LeftPanelWidth. Any other child of parentNode is ignored.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                if (childNode.Name.Equals("LeftPanelVisible", System.StringComparison.OrdinalIgnoreCase))
                {
                    LeftPanelVisible = Utils.StringToBool(childNode.InnerText, Settings.Default.ArchiveLeftPanelVisible);
                }

                else if (childNode.Name.Equals("LeftPanelWidth", System.StringComparison.OrdinalIgnoreCase))
                {
                    LeftPanelWidth = Utils.StringToInt32(childNode.InnerText, Settings.Default.ArchiveLeftPanelWidth);
                }

            }
            // Reports success unconditionally, so a caller cannot tell from the result whether
            // either value was found.
            return true;
        }
    }
}
