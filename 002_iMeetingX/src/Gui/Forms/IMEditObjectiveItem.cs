/*
 * Edits an objective of a meeting: whether it is an objective or a non-objective, and its title.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Forms
{
    /// <summary>
    /// Built only through ShowForMeeting. It has two editors, which are written back as one named
    /// undo step when either of them differs.
    /// </summary>
    public class IMEditObjectiveItem : IMEditDialog
    {
        private const string LOCALE_FILE = "IMMeetingObjectsViewStrings";
        private readonly IMMeetingObjective _objective;
        private readonly ComboBoxEdit _type;
        private readonly MemoEdit _title;

        private IMEditObjectiveItem(IMMeetingObjective objective)
            : base(Utils.LocalizedString("EditObjective", LOCALE_FILE))
        {
            _objective = objective;
            _type = AddField(Utils.LocalizedString("ColumnType", LOCALE_FILE), new ComboBoxEdit(), 20);
            _type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _type.Properties.Items.Add(Utils.LocalizedString("Objective", LOCALE_FILE));
            _type.Properties.Items.Add(Utils.LocalizedString("NonObjective", LOCALE_FILE));
            _title = AddField(Utils.LocalizedString("ColumnTitle", LOCALE_FILE), new MemoEdit(), 80);
            // Index 0 is Objective and index 1 is NonObjective; every type other than Objective
            // shows as 1.
            _type.SelectedIndex = objective.Type == IMObjectiveType.Objective ? 0 : 1;
            _title.Text = objective.Title;
        }

        public static DialogResult ShowForMeeting(IWin32Window owner, IMMeeting meeting, IMMeetingObjective objective)
        {
            if (meeting == null || objective == null)
                return DialogResult.Cancel;
            using (IMEditObjectiveItem form = new IMEditObjectiveItem(objective))
                return form.ShowDialog(owner);
        }

        protected override void Apply()
        {
            IMProject project = _objective.Meeting.Project;
            // Only index 1 maps to NoneObjective. Index 0 and -1 (nothing selected) both give
            // Objective.
            IMObjectiveType type = _type.SelectedIndex == 1 ? IMObjectiveType.NoneObjective : IMObjectiveType.Objective;
            // The title is compared and stored exactly as typed, without trimming, so an empty or
            // whitespace-only title is written too.
            if (type == _objective.Type && _title.Text == _objective.Title)
                return;
            project.UndoManager.BeginUndoGrouping();
            try
            {
                if (type != _objective.Type)
                    project.ChangeObjective(_objective, "Type", type);
                if (_title.Text != _objective.Title)
                    project.ChangeObjective(_objective, "Title", _title.Text);
            }
            finally
            {
                project.UndoManager.EndUndoGrouping();
            }
            project.UndoManager.SetActionName(Utils.LocalizedString("UndoObjectiveChange", LOCALE_FILE));
        }
    }
}
