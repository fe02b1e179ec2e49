namespace iMeetingX.Gui.Helpers
{
    /// <summary>
    /// Base of the row objects the grids and reports show for the data model's objects.
    /// </summary>
    public class IMGridDataObject
    {
    }
}
