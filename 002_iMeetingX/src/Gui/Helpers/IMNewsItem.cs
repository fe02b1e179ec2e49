/*
 * Plain record for one news feed entry: release date, title, link and guid.
 */
using System;


namespace iMeetingX.Gui.Helpers
{
    public class IMNewsItem
    {
        public DateTime ReleaseDate { get; set; }
        public string Title { get; set; }
        public string URL { get; set; }
        public string Guid { get; set; }
    }
}
