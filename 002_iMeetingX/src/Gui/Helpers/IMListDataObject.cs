/*
 * Plain holder for one list entry: a title, an optional image and count, the object it stands for,
 * and flags marking it as a group header or a separator.
 */
using System.Drawing;

namespace iMeetingX.Gui.Helpers
{
    public class IMListDataObject
    {
        private string _title;
        private Image _image;

        public object RepresentedObject;
        public bool IsGroup;
        public bool IsSeparator;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public int Count { get; set; }
    }
}
