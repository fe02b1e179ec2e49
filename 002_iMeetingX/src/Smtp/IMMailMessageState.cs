namespace iMeetingX.Smtp
{
    public enum IMMailMessageState
    {
        Sending,
        Error,
        Finished
    }
}
