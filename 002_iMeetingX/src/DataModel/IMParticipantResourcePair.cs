/*
 * Pairs a participant with its contact resource record in one object.
 */
namespace iMeetingX.DataModel
{
    public class IMParticipantResourcePair
    {
        public IMParticipant Participant { get; set; }
        public IMResource Resource { get; set; }
    }
}
