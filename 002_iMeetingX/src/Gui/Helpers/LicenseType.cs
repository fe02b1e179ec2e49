/*
 * The licence type number the main window compares IMLicense.LicenseType with, as an int constant:
 * the data model's IMLicenseType.Trial.
 */
namespace iMeetingX.Gui.Helpers
{
    public static class LicenseType
    {
        public const int Trial = (int)iMeetingX.DataModel.IMLicenseType.Trial;
    }
}
