using System;

namespace iMeetingX.DataModel
{
    // Stored as int; Template and Active sort before Archived. Open is every not yet archived meeting;
    // Pre15Invitation is the "invited" state of files older than version 15.
    public enum IMMeetingState
    {
        Template = 0, Active = 1, Open = Active, Archived = 2, Pre15Invitation = 2
    }

    public enum IMMeetingEntryType
    {
        Issue = 0, Decision, Note, Requirement
    }

    public enum IMMeetingEntryState
    {
        Waiting = 0, ToDo, InProgress, Done, Obsolete
    }

    public enum IMMeetingEntryPriority
    {
        None = 0, Low, Medium, High
    }

    public enum IMAttachmentItemState
    {
        Regular = 0, Archived
    }

    // A plain file attachment goes by several names in the code; they are one value.
    public enum IMAttachmentItemType
    {
        Regular = 0, Normal = Regular, File = Regular, Attachment = Regular, Invitation = 1, MeetingMinutes = 2
    }

    public enum IMMeetingParticipantState
    {
        Present = 0, AbsentExcused, AbsentUnExcused
    }

    public enum IMObjectiveType
    {
        Objective = 0, Normal = Objective, Project = Objective, NoneObjective = 1
    }

    public enum IMPaperOrientation
    {
        Portrait = 0, Landscape
    }

    public enum IMPageMargins
    {
        Normal = 0, Narrow, Moderate, Wide, Custom
    }

    // The value is the number of columns.
    public enum IMPageHeaderFooterTypes
    {
        None = 0, OneColumn = 1, TwoColumn = 2, ThreeColumn = 3
    }

    public enum IMParticipantsRenderMode
    {
        Normal = 0, Simple
    }

    public enum IMEntriesGroupingMode
    {
        EntryType = 0, AgendaItem
    }

    // Unregistered licences have -1; a trial must stay >= 1 so that its expiry date is kept.
    public enum IMLicenseType
    {
        Trial = 1, Standard, Education
    }

    public delegate void IMEventHandler(object sender, IMChangeValueEventArgs e);

    public delegate void IMUndoEventHandler(object sender, IMUndoEventArgs e);

    public interface IIMAttachmentItemParent
    {
        IMProject Project { get; }
        string AttachmentsFolder { get; }
        bool Changed { get; set; }
        string GetValidAttachmentFilename(string filename, IMAttachmentItem exclude);
    }
}

namespace iMeetingX.Reports
{
    // Cast from IMEntriesGroupingMode.
    public enum ReportEntriesGroupingMode
    {
        ByEntryTypes = 0, ByAgendaItems
    }
}
