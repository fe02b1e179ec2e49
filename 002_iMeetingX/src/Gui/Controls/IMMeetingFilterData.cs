/*
 * Holds the meeting filter state the panel edits: search text, three status flags, one selected
 * type or null, and the type list.
 */
using System.Collections.Generic;

using iMeetingX.DataModel;

namespace iMeetingX.Gui.Controls
{
   public class IMMeetingFilterData
   {
   public string SearchString;
   public bool PlannedMeetings;
   public bool InvitedMeetings;
   public bool MinutedMeetings;
   public IMMeetingType MeetingType;
   public List<IMMeetingType> MeetingTypes;

   public IMMeetingFilterData()
   {
   MeetingTypes = new List<IMMeetingType>();
   MeetingType = null;
   }
   }
}
