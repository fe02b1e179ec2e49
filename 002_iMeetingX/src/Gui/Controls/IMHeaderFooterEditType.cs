namespace iMeetingX.Gui.Controls
{
    /// <summary>
    /// Which part of the page the IMHeaderFooterEdit flyout edits.
    /// </summary>
    public enum IMHeaderFooterEditType
    {
        Header,
        Footer
    }
}
