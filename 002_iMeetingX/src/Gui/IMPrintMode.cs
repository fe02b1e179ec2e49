namespace iMeetingX.Gui
{
    /// <summary>
    /// What the print view does with a meeting's invitation: print or send the report made now, or the stored PDF.
    /// </summary>
    public enum IMPrintMode
    {
        PrintReport,
        PrintPdf,
        SendReport,
        SendPdf
    }
}
