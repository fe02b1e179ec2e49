/*
 * Exposes two skin descriptions, each a name paired with a lowercase prefix ending in a dot.
 */
namespace DevExpress.UserSkins
{
    public class iMeeting2016
    {
        public iMeeting2016() { }
        public string[] SkinInfo1
        {
            // Each read builds a new array, so one caller's changes never reach another.
            get { return new string[] { "iMeetingX2016", "imeetingx2016." }; }
        }
        public string[] SkinInfo2
        {
            get { return new string[] { "iMeetingX2016_White", "imeetingx2016_white." }; }
        }
    }
}
