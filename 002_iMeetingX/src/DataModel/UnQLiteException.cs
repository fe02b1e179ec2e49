/*
 * Exception for a failed database result; its message is the given text, or the result code's name
 * when that text is null or empty.
 */
using System;

namespace iMeetingX.DataModel
{
    public sealed class UnQLiteException : Exception
    {
        /// <summary>
        /// UnQLiteException
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public UnQLiteException(UnQLiteResultCode code, string message): base(string.IsNullOrEmpty(message) ? code.ToString() : message)
        {
        }
    }
}
