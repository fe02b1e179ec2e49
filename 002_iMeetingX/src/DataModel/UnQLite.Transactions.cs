/*
 * Opens a transaction on a database. The engine (stubs/UnQLite) cannot build this program's
 * UnQLiteTransaction, whose constructor is internal, so BeginTransaction is provided here.
 */
namespace iMeetingX.DataModel
{
    internal static class UnQLiteExtensions
    {
        public static UnQLiteTransaction BeginTransaction(this UnQLite db) => new UnQLiteTransaction(db);
    }
}
