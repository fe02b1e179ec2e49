/*
 * Holds the window's display settings (whether the ribbon is expanded and which view is current)
 * plus one settings object per view, and moves them between application settings and XML. The
 * constructor seeds the two flags from the stored settings and builds the four view configs at
 * fixed slots. SaveToRegistry writes the flags back and asks each view config to do the same.
 * XMLRepresentationWithIndentation writes a DisplayConfig element into which each view config
 * appends its own element, and LoadXMLRepresentation reads such an element back, routing child
 * elements to the view configs by name.
 */
using System;
using System.Text;
using System.Xml;
using Ionic.Zlib;

namespace iMeetingX.Gui.Helpers
{
    public class IMDisplayConfig
    {
        /// <summary>
        /// Fixed slots: 0 Initiate, 1 Plan, 2 Perform, 3 Archive. The typed properties and
        /// LoadXMLRepresentation rely on this order, so all three must change together.
        /// </summary>
        private IMViewConfigBase[] viewConfigs;

        public bool RibbonExpanded { get; set; }
        public int CurrentViewIndex { get; set; }

        public IMDisplayConfig()
        {
            RibbonExpanded = Properties.Settings.Default.RibbonExpanded;
            CurrentViewIndex = Properties.Settings.Default.CurrentViewIndex;
            viewConfigs = new IMViewConfigBase[4];
            viewConfigs[0] = new IMViewConfigInitiate();
            viewConfigs[1] = new IMViewConfigPlan();
            viewConfigs[2] = new IMViewConfigPerform();
            viewConfigs[3] = new IMViewConfigArchive();
        }

        /// <summary>
        /// The as cast yields null instead of throwing when the slot holds another type, so
        /// reordering the constructor would make these accessors return null.
        /// </summary>
        public IMViewConfigInitiate ConfigInitiate => (viewConfigs[0] as IMViewConfigInitiate);

        public IMViewConfigPlan ConfigPlan => (viewConfigs[1] as IMViewConfigPlan);

        public IMViewConfigPerform ConfigPerform => (viewConfigs[2] as IMViewConfigPerform);

        public IMViewConfigArchive ConfigArchive => (viewConfigs[3] as IMViewConfigArchive);

        /// <summary>
        /// Assigns the two flags to Properties.Settings.Default, then lets every view config save
        /// itself in slot order.
        /// </summary>
        public void SaveToRegistry()
        {
            Properties.Settings.Default.RibbonExpanded = RibbonExpanded;
            Properties.Settings.Default.CurrentViewIndex = CurrentViewIndex;
            foreach (var viewConfig in viewConfigs)
            {
                viewConfig.SaveToRegistry();
            }
        }

        public string xmlString
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n");
                XMLRepresentationWithIndentation(sb, "");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Same text as xmlString, encoded as UTF-8 and zlib-compressed with DotNetZip, so a reader
        /// must inflate the bytes before parsing them.
        /// </summary>
        public byte[] xmlData
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n");
                XMLRepresentationWithIndentation(sb, "");
                return Ionic.Zlib.ZlibStream.CompressBuffer(System.Text.Encoding.UTF8.GetBytes(sb.ToString()));
            }
        }

        /// <summary>
        /// Each level adds two spaces. Called with an empty indentation, DisplayConfig starts at
        /// column 0, and its children and each view config's element start at two spaces. The
        /// ribbon flag is written as 1 or 0.
        /// </summary>
        public void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            string childIndentation = indentation + "  ";
            sb.AppendFormat("{0}<DisplayConfig>\r\n", indentation);

            sb.AppendFormat("{0}<RibbonExpanded>{1}</RibbonExpanded>\r\n", childIndentation, RibbonExpanded ? 1 : 0);
            sb.AppendFormat("{0}<CurrentViewIndex>{1}</CurrentViewIndex>\r\n", childIndentation, CurrentViewIndex);

            foreach (var viewConfig in viewConfigs)
            {
                viewConfig.XMLRepresentationWithIndentation(sb, childIndentation);
            }

            sb.AppendFormat("{0}</DisplayConfig>\r\n", indentation);
        }

        /// <summary>
        /// Names match without regard to case, unknown children are ignored, and an absent element
        /// leaves the current value untouched. The stored setting is passed as the default to the
        /// Utils conversions. Returns true in every case.
        /// </summary>
        public bool LoadXMLRepresentation(XmlNode parentNode)
        {
            foreach (XmlNode child in parentNode.ChildNodes)
            {
                if (child.Name.Equals("RibbonExpanded", StringComparison.OrdinalIgnoreCase))
                {
                    RibbonExpanded = Utils.StringToBool(child.InnerText, Properties.Settings.Default.RibbonExpanded);
                }
                else if (child.Name.Equals("CurrentViewIndex", StringComparison.OrdinalIgnoreCase))
                {
                    CurrentViewIndex = Utils.StringToInt32(child.InnerText, Properties.Settings.Default.CurrentViewIndex);
                }
                else if (child.Name.Equals("Initiate", StringComparison.OrdinalIgnoreCase))
                {
                    viewConfigs[0].LoadXMLRepresentation(child);
                }
                else if (child.Name.Equals("Plan", StringComparison.OrdinalIgnoreCase))
                {
                    viewConfigs[1].LoadXMLRepresentation(child);
                }
                else if (child.Name.Equals("Perform", StringComparison.OrdinalIgnoreCase))
                {
                    viewConfigs[2].LoadXMLRepresentation(child);
                }
                else if (child.Name.Equals("Archive", StringComparison.OrdinalIgnoreCase))
                {
                    viewConfigs[3].LoadXMLRepresentation(child);
                }
            }
            return true;
        }
    }
}
