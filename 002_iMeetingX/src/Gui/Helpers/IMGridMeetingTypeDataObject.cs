/*
 * Adapts a meeting type for a grid row, keeping an editable copy of its name and forwarding
 * renames to the project as named undoable changes.
 */
namespace iMeetingX.Gui.Helpers
{
    public class IMGridMeetingTypeDataObject : IMGridDataObject
    {
        private const string MEETING_TYPES_STRINGS = "IMMeetingTypesViewStrings";
        private iMeetingX.DataModel.IMMeetingType _meetingType;
        private string _name;

        public IMGridMeetingTypeDataObject(iMeetingX.DataModel.IMMeetingType meetingType)
        {
            _meetingType = meetingType;
            _name = _meetingType.Name;
        }

        public iMeetingX.DataModel.IMMeetingType MeetingType
        {
            get { return _meetingType; }
            set { _meetingType = value; }
        }


        /// <summary>
        /// The new text is stored first. When it differs from the type's name but is null or empty,
        /// the type's current name is put back and that is what reaches ChangeMeetingType, so this
        /// setter never passes an empty name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                if (!_meetingType.Name.Equals(_name))
                {
                    if (string.IsNullOrEmpty(_name))
                    {
                        _name = _meetingType.Name;
                    }

                    _meetingType.Project.ChangeMeetingType(_meetingType, "Name", _name);
                    _meetingType.Project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingTypeNameChange",
                        MEETING_TYPES_STRINGS));
                }
            }
        }
    }
}
