/*
 * Holds two library settings as public fields: a thread-safety flag and a page size, defaulting to
 * false and 0.
 */
namespace iMeetingX.DataModel
{
    public sealed class UnQLiteLibConfigSetting
    {
        /// <summary>
        /// IsThreadSafe
        /// </summary>
        public bool IsThreadSafe;
        /// <summary>
        /// PageSize
        /// </summary>
        public int PageSize;
    }
}
