/*
 * Picks participants of a project from a list sorted by name: one, or several when
 * MultipleSelection is set. After OK, SelectedParticipants holds the picked ones in list order and
 * SelectedParticipant the first of them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Forms
{
    public class PeoplePicker : IMEditDialog
    {
        private ListBoxControl _list;
        /// <summary>
        /// Kept in the same order as the list's rows, so row i is _participants[i].
        /// </summary>
        private List<IMParticipant> _participants = new List<IMParticipant>();
        private IMProject _project;

        public PeoplePicker()
            : base(Utils.LocalizedString("SelectParticipants", "IMMeetingParticipantsViewStrings"))
        {
            _list = AddField(null, new ListBoxControl(), 260);
            // A double-click on a row acts like OK: Apply runs and the dialog closes. AcceptButton
            // is set in the base OnLoad, so it exists once the dialog is shown.
            _list.DoubleClick += (s, e) => { if (_list.SelectedIndex >= 0) AcceptButton.PerformClick(); };
            SelectedParticipants = new List<IMParticipant>();
        }

        public bool MultipleSelection
        {
            get { return _list.SelectionMode != SelectionMode.One; }
            // MultiExtended allows selecting several rows with Shift and Ctrl.
            set { _list.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One; }
        }

        public IMProject Project
        {
            get { return _project; }
            set
            {
                _project = value;
                // A null project gives an empty list; otherwise the participants are sorted by
                // name. The list is rebuilt each time the property is set.
                _participants = _project == null ? new List<IMParticipant>() : _project.Participants.Values.OrderBy(p => p.DisplayName).ToList();
                _list.Items.Clear();
                foreach (IMParticipant participant in _participants)
                    _list.Items.Add(string.IsNullOrEmpty(participant.DisplayCompany) ? participant.DisplayName : participant.DisplayName + " (" + participant.DisplayCompany + ")");
            }
        }

        /// <summary>
        /// Empty until OK, and still empty after OK when no row is selected; SelectedParticipant is
        /// then null.
        /// </summary>
        public List<IMParticipant> SelectedParticipants { get; private set; }

        public IMParticipant SelectedParticipant
        {
            get { return SelectedParticipants.FirstOrDefault(); }
        }

        protected override void Apply()
        {
            // Sorted by row index, so the result follows the list's name order, not the order in
            // which rows were clicked.
            SelectedParticipants = _list.SelectedIndices.Cast<int>().OrderBy(i => i).Select(i => _participants[i]).ToList();
        }
    }
}
