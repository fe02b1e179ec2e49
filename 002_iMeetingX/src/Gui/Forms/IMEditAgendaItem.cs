/*
 * Edits an agenda item of a meeting: title, duration, responsible participant and notes. Given no
 * item, it adds a new one at the end of the agenda, starting where the last one finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Forms
{
    /// <summary>
    /// Built only through ShowForMeeting. The constructor fills the editors from the item, or with
    /// defaults when the item is null. Apply writes back only the values that differ, all as one
    /// undo step.
    /// </summary>
    public class IMEditAgendaItem : IMEditDialog
    {
        private const string LOCALE_FILE = "IMMeetingAgendaViewStrings";
        private readonly IMMeeting _meeting;
        private readonly IMMeetingAgendaItem _item;
        private readonly List<IMParticipant> _people;
        private readonly MemoEdit _title, _notes;
        private readonly SpinEdit _duration;
        private readonly ComboBoxEdit _responsible;

        private IMEditAgendaItem(IMMeeting meeting, IMMeetingAgendaItem item)
            : base(Utils.LocalizedString(item == null ? "AddAgendaItem" : "EditAgendaItem", LOCALE_FILE))
        {
            _meeting = meeting;
            _item = item;
            // Participants are sorted by name. The responsible combo shows "-" at index 0 and then
            // these participants in the same order, so combo index i stands for _people[i - 1].
            _people = meeting.Project.Participants.Values.OrderBy(p => p.DisplayName).ToList();
            _title = AddField(Utils.LocalizedString("ColumnTitle", LOCALE_FILE), new MemoEdit(), 50);
            _duration = AddField(Utils.LocalizedString("ColumnDuration", LOCALE_FILE) + " (" + Utils.LocalizedString("Minutes", ITSTANDARD) + ")", new SpinEdit(), 20);
            _duration.Properties.MinValue = 0;
            // Whole minutes only, from 0 up to one day (1440).
            _duration.Properties.MaxValue = 24 * 60;
            _duration.Properties.IsFloatValue = false;
            _responsible = AddField(Utils.LocalizedString("ColumnResponsible", LOCALE_FILE), new ComboBoxEdit(), 20);
            _responsible.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _responsible.Properties.Items.Add("-");
            foreach (IMParticipant participant in _people)
                _responsible.Properties.Items.Add(participant.DisplayName);
            _notes = AddField(Utils.LocalizedString("Notes", LOCALE_FILE), new MemoEdit(), 80);

            _title.Text = item != null ? item.Title : Utils.LocalizedString("DefaultNewAgendaItemName", LOCALE_FILE);
            _duration.Value = item != null ? (decimal)item.Duration.TotalMinutes : 0;
            // Selects index 0 ("-") when there is no item or no responsible participant. A
            // responsible participant that is not in _people gives IndexOf -1, which also ends up
            // as 0.
            _responsible.SelectedIndex = item != null && item.Responsible != null ? _people.IndexOf(item.Responsible) + 1 : 0;
            _notes.Text = item != null ? item.Notes : null;
        }

        public static DialogResult ShowForMeeting(IWin32Window owner, IMMeeting meeting, IMMeetingAgendaItem item)
        {
            if (meeting == null)
                return DialogResult.Cancel;
            using (IMEditAgendaItem form = new IMEditAgendaItem(meeting, item))
                return form.ShowDialog(owner);
        }

        /// <summary>
        /// Writes one property through the project only when the value differs; Equals treats two
        /// nulls as equal. Returns whether it wrote, so Apply knows whether to name the undo step.
        /// </summary>
        private bool Change(IMMeetingAgendaItem item, string key, object oldValue, object newValue)
        {
            if (Equals(oldValue, newValue))
                return false;
            _meeting.Project.ChangeAgendaItem(item, key, newValue);
            return true;
        }

        protected override void Apply()
        {
            IMProject project = _meeting.Project;
            // Maps the combo back to a participant: index 0 means nobody, and index 2 means
            // _people[1].
            IMParticipant responsible = _responsible.SelectedIndex > 0 ? _people[_responsible.SelectedIndex - 1] : null;
            TimeSpan duration = TimeSpan.FromMinutes((double)_duration.Value);
            // An emptied notes box is stored as null, so clearing notes that were already null
            // counts as no change.
            string notes = string.IsNullOrEmpty(_notes.Text) ? null : _notes.Text;
            bool changed = false;
            // All writes below go into one undo group. EndUndoGrouping sits in finally so the
            // group is closed even if a write throws.
            project.UndoManager.BeginUndoGrouping();
            try
            {
                IMMeetingAgendaItem item = _item;
                if (item == null)
                {
                    item = new IMMeetingAgendaItem(_meeting);
                    item.Uid = _meeting.NextAgendaItemId;
                    item.Title = _title.Text;
                    item.Notes = notes;
                    item.Responsible = responsible;
                    // A new item starts and finishes where the last entry of AgendaItems finishes,
                    // or at the meeting start when the agenda is empty. Its length is set by the
                    // duration step below.
                    item.Start = item.Finish = _meeting.AgendaItems.Count > 0 ? _meeting.AgendaItems.Last().Finish : _meeting.Start;
                    project.MeetingAddAgendaItem(_meeting, item);
                    changed = true;
                }
                else
                {
                    changed |= Change(item, "Title", item.Title, _title.Text);
                    changed |= Change(item, "Notes", item.Notes, notes);
                    changed |= Change(item, "Responsible", item.Responsible, responsible);
                }
                // Duration is stored as the Finish time, for new and edited items alike. For
                // example, 45 minutes on an item starting at 10:00 sets Finish to 10:45.
                if (duration != item.Duration)
                {
                    project.ChangeAgendaItem(item, "Finish", item.Start.Add(duration));
                    changed = true;
                }
            }
            finally
            {
                project.UndoManager.EndUndoGrouping();
            }
            // Names the undo group only when something was written, using the addition or the
            // change text depending on whether an item was given.
            if (changed)
                project.UndoManager.SetActionName(Utils.LocalizedString(_item == null ? "UndoAgendaItemAddition" : "UndoAgendaItemChange", LOCALE_FILE));
        }
    }
}
