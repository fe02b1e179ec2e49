/*
 * Edits a participant's part in a meeting: presence and notes. The participant's name and company
 * are shown, not edited.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Forms
{
    /// <summary>
    /// Built only through ShowForMeeting. It shows a read-only name line, a presence list and
    /// notes. Apply writes a changed State and Notes as one named undo step.
    /// </summary>
    public class IMEditMeetingParticipant : IMEditDialog
    {
        private const string LOCALE_FILE = "IMMeetingParticipantsViewStrings";
        private readonly IMMeetingParticipant _participant;
        private readonly ComboBoxEdit _state;
        private readonly MemoEdit _notes;

        private IMEditMeetingParticipant(IMMeetingParticipant participant)
            : base(Utils.LocalizedString("EditParticipant", LOCALE_FILE))
        {
            _participant = participant;
            TextEdit name = AddField(Utils.LocalizedString("ColumnName", LOCALE_FILE), new TextEdit(), 20);
            // Shows "Name (Company)", or the name alone when the company is empty.
            name.Text = string.IsNullOrEmpty(participant.Participant.DisplayCompany) ? participant.DisplayName : participant.DisplayName + " (" + participant.Participant.DisplayCompany + ")";
            name.Properties.ReadOnly = true;
            _state = AddField(Utils.LocalizedString("ColumnPresence", LOCALE_FILE), new ComboBoxEdit(), 20);
            _state.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The list position doubles as the IMMeetingParticipantState value, cast both ways
            // below and in Apply. These three keys must therefore stay in that enum's numeric
            // order.
            foreach (string key in new[] { "ParticipantStatePresence", "ParticipantStateAbsentExcused", "ParticipantStateAbsentUnExcused" })
                _state.Properties.Items.Add(Utils.LocalizedString(key, ITSTANDARD));
            _notes = AddField(Utils.LocalizedString("ColumnNotes", LOCALE_FILE), new MemoEdit(), 80);
            _state.SelectedIndex = (int)participant.State;
            _notes.Text = participant.Notes;
        }

        public static DialogResult ShowForMeeting(IWin32Window owner, IMMeeting meeting, IMMeetingParticipant participant)
        {
            if (meeting == null || participant == null)
                return DialogResult.Cancel;
            using (IMEditMeetingParticipant form = new IMEditMeetingParticipant(participant))
                return form.ShowDialog(owner);
        }

        protected override void Apply()
        {
            IMProject project = _participant.Meeting.Project;
            // SelectedIndex is -1 when nothing is chosen; Max turns that into 0, the first state.
            IMMeetingParticipantState state = (IMMeetingParticipantState)System.Math.Max(0, _state.SelectedIndex);
            // Empty notes are stored as null, as in the other edit dialogs.
            string notes = string.IsNullOrEmpty(_notes.Text) ? null : _notes.Text;
            // If neither value differs, it returns without opening an undo group.
            if (state == _participant.State && notes == _participant.Notes)
                return;
            project.UndoManager.BeginUndoGrouping();
            try
            {
                if (state != _participant.State)
                    project.ChangeMeetingParticipant(_participant, "State", state);
                if (notes != _participant.Notes)
                    project.ChangeMeetingParticipant(_participant, "Notes", notes);
            }
            finally
            {
                project.UndoManager.EndUndoGrouping();
            }
            project.UndoManager.SetActionName(Utils.LocalizedString("UndoParticipantChange", LOCALE_FILE));
        }
    }

    /// <summary>The participant properties of a meeting, shown with the meeting participant dialog.</summary>
    public static class IMParticipantsProps
    {
        /// <summary>
        /// participant must not be null, because its Meeting is read here before ShowForMeeting
        /// checks either argument.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, IMMeetingParticipant participant)
        {
            return IMEditMeetingParticipant.ShowForMeeting(owner, participant.Meeting, participant);
        }
    }
}
