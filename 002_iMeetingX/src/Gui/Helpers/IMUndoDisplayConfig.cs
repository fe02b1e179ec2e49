/*
 * Carries one public integer, CurrentViewIndex, as a plain mutable holder with no behavior.
 */
namespace iMeetingX.Gui.Helpers
{
    public class IMUndoDisplayConfig
    {
        public int CurrentViewIndex;
    }
}
