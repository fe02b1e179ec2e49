/*
 * Wraps one agenda item as a grid row whose columns read through to the item on each access, so
 * changes to the item show without rebuilding the row.
 */
using System;

namespace iMeetingX.Gui.Helpers
{
    public class IMGridMeetingAgendaDataObject : IMGridDataObject
    {
        private iMeetingX.DataModel.IMMeetingAgendaItem _agendaItem;

        public IMGridMeetingAgendaDataObject(iMeetingX.DataModel.IMMeetingAgendaItem agendaItem)
        {
            _agendaItem = agendaItem;
        }

        public iMeetingX.DataModel.IMMeetingAgendaItem AgendaItem
        {
            get { return _agendaItem; }
            set { _agendaItem = value; }
        }

        public string Title => _agendaItem.Title;

        public DateTime Start => _agendaItem.Start;

        public DateTime Finish => _agendaItem.Finish;

        public TimeSpan Duration => _agendaItem.Duration;

        /// <summary>
        /// Null when nobody is responsible, not an empty name.
        /// </summary>
        public string ResponsibleName => _agendaItem.Responsible != null ? _agendaItem.Responsible.DisplayName : null;
    }
}
