/*
 * Wraps a meeting objective as a grid row: values are read straight from the objective, and edits
 * are sent through the owning project so each one becomes a named undoable change.
 */
using System;
using System.Drawing;

namespace iMeetingX.Gui.Helpers
{
    public class IMGridMeetingObjectiveDataObject : IMGridDataObject
    {
        private iMeetingX.DataModel.IMMeetingObjective _objective;
        private int _id;

        public IMGridMeetingObjectiveDataObject(iMeetingX.DataModel.IMMeetingObjective objective)
        {
            _objective = objective;
        }

        public iMeetingX.DataModel.IMMeetingObjective Objective
        {
            get { return _objective; }
            set { _objective = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        public Image TypeImage
        {
            get { return _objective.Image; }
        }

        /// <summary>
        /// The grid works with an int, which is cast to the objective type enum. Assigning the type
        /// the objective already has records nothing.
        /// </summary>
        public int Type
        {
            get { return (int) _objective.Type; }
            set
            {
                var newType = (iMeetingX.DataModel.IMObjectiveType) value;
                if (newType != _objective.Type)
                {
                    var project = _objective.Meeting.Project;
                    // The change goes through the project, not the objective. The undo action name
                    // is set right after the change so that it labels this change.
                    project.ChangeObjective(_objective, "Type", newType);
                    project.UndoManager.SetActionName(Utils.LocalizedString("UndoChangeObjectiveType",
                        "IMMeetingObjectsViewStrings"));
                }
            }
        }

        public string Title
        {
            get { return _objective.Title; }
            set
            {
                // An unchanged title skips the project call, so retyping the same text leaves no
                // undo entry.
                if (!_objective.Title.Equals(value))
                {
                    var project = _objective.Meeting.Project;
                    project.ChangeObjective(_objective, "Title", value);
                    project.UndoManager.SetActionName(Utils.LocalizedString("UndoChangeObjectiveTitle",
                        "IMMeetingObjectsViewStrings"));
                }
            }
        }
    }
}
