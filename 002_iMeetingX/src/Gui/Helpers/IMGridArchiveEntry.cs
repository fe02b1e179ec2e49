using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Helpers
{
    /// <summary>
    /// One entry of an archived meeting as a row of the archive view's detail grid.
    /// </summary>
    public class IMGridArchiveEntry
    {
        public Point DocumentsLocation;

        public IMGridArchiveEntry(IMMeetingEntry entry)
        {
            Entry = entry;
            Title = entry.TitleString;
            Notes = entry.Notes;
            EntryUid = (entry.Uid + 1).ToString();
            Responsible = entry.Responsible != null ? entry.Responsible.DisplayName : null;
            DueDate = entry.DueDate;
            Documents = new List<IMAttachmentItem>(entry.Attachments);
        }

        public IMMeetingEntry Entry { get; private set; }
        public string Title { get; private set; }
        public string Notes { get; private set; }
        /// <summary>The entry number as shown to the user (Uid + 1).</summary>
        public string EntryUid { get; private set; }
        public Image TypeImage { get { return Entry.TypeImage; } }
        public Image StateImage { get { return Entry.StateImage; } }
        public string Responsible { get; private set; }
        public DateTime? DueDate { get; private set; }

        public List<IMAttachmentItem> Documents { get; private set; }
        public Size DocumentsSize { get; set; }
        public Rectangle DocumentsBounds { get { return new Rectangle(DocumentsLocation, DocumentsSize); } }

        public Size CalcDocumentsSize(int width, Font font)
        {
            return LayoutDocuments(Documents, DocumentsLocation, width, font);
        }

        /// <summary>
        /// Places the documents' Bounds from left to right from location, wrapping at width; each
        /// holds an icon, the title and 7 pixels of space. Returns the size they take, at least one
        /// line high (the row beside the "Documents" label).
        /// </summary>
        internal static Size LayoutDocuments(List<IMAttachmentItem> documents, Point location, int width, Font font)
        {
            int height = Math.Max(18, font.Height + 2), x = 0, y = 0, right = 0;
            foreach (IMAttachmentItem item in documents)
            {
                int w = Math.Min(height + 5 + TextRenderer.MeasureText(item.Title ?? "", font).Width + 7, Math.Max(width, 1));
                if (x > 0 && x + w > width)
                {
                    x = 0;
                    y += height;
                }
                item.Bounds = new Rectangle(location.X + x, location.Y + y, w, height);
                x += w;
                right = Math.Max(right, x);
            }
            return new Size(right, y + height);
        }
    }
}
