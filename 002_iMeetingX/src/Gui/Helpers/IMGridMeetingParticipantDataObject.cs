/*
 * Adapts a meeting participant for a grid. Name, company and state text are read live from the
 * participant. Notes and state edits go through the project as named undoable changes. The picture
 * is prepared once.
 */
using System.Drawing;

namespace iMeetingX.Gui.Helpers
{
    public class IMGridMeetingParticipantDataObject : IMGridDataObject
    {
        private Image _image;
        private iMeetingX.DataModel.IMMeetingParticipant _meetingParticipant;


        /// <summary>
        /// A participant without its own image gets one generated from first name, last name and
        /// company; otherwise its stored image is converted. The result is cached in _image and is
        /// not rebuilt when MeetingParticipant is later reassigned.
        /// </summary>
        public IMGridMeetingParticipantDataObject(iMeetingX.DataModel.IMMeetingParticipant meetingParticipant)
        {
            _meetingParticipant = meetingParticipant;
            _image = null;
            if (_meetingParticipant.Image == null)
            {
                _image = Utils.MakeDefaultParticipantImage(_meetingParticipant.Participant.FirstName,
                    _meetingParticipant.Participant.LastName, _meetingParticipant.Participant.Company);
            }
            else
            {
                _image = Utils.MakeParticipantImage(_meetingParticipant.Image);
            }
        }

        public iMeetingX.DataModel.IMMeetingParticipant MeetingParticipant
        {
            get { return _meetingParticipant; }
            set { _meetingParticipant = value; }
        }

        public string Name
        {
            get { return _meetingParticipant.Participant.DisplayName; }
        }

        public string Company
        {
            get { return _meetingParticipant.Participant.DisplayCompany; }
        }

        public string Notes
        {
            get { return _meetingParticipant.Notes; }
            set
            {
                // The static string.Equals accepts null on either side, so null notes and an empty
                // edit count as different, and only a differing value reaches the project.
                if (!string.Equals(_meetingParticipant.Notes, value))
                {
                    var project = _meetingParticipant.Meeting.Project;
                    project.ChangeMeetingParticipant(_meetingParticipant, "Notes", value);
                    project.UndoManager.SetActionName(Utils.LocalizedString("UndoParticipantNotes",
                        "IMPerformViewStrings"));
                }
            }
        }

        public Image Image
        {
            get { return _image; }
        }

        /// <summary>
        /// The grid sees the state enum as an int. The setter casts it back and skips the project
        /// when the number is unchanged, so no undo entry is made.
        /// </summary>
        public int State
        {
            get { return (int) _meetingParticipant.State; }
            set
            {
                if ((int) _meetingParticipant.State != value)
                {
                    var project = _meetingParticipant.Meeting.Project;
                    project.ChangeMeetingParticipant(_meetingParticipant, "State", (iMeetingX.DataModel.IMMeetingParticipantState) value);
                    project.UndoManager.SetActionName(Utils.LocalizedString("UndoParticipantState",
                        "IMPerformViewStrings"));
                }
            }
        }

        public string StateString
        {
            get { return _meetingParticipant.LocalizedStateString; }
        }

        public Image StateImage => _meetingParticipant.StateImage;
    }
}
