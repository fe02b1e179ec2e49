namespace iMeetingX.Tasks
{
    public enum IMTaskState
    {
        Waiting = 0,
        InProgress,
        Done,
        Canceled,
        Error
    }

    /// <summary>Sent to the back office as its value plus one.</summary>
    public enum IMFeedbackType
    {
        Happy = 0,
        Sad,
        Support
    }
}
