namespace iMeetingX
{
    /// <summary>
    /// Undoes the program's message box customisation at shutdown. No customisation is registered,
    /// so there is nothing to undo.
    /// </summary>
    public static class IMMessageBoxManager
    {
        public static void Unregister()
        {
        }
    }
}
