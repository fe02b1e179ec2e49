/*
 * Puts the database into an explicit transaction by turning off its auto-commit flag, and ends
 * that state by committing or rolling back. Disposing a transaction that is still open commits it.
 */
using System;

namespace iMeetingX.DataModel
{
    public sealed class UnQLiteTransaction : IDisposable
    {
        private UnQLite unQLite_;
        /// <summary>
        /// UnQLiteTransaction
        /// </summary>
        /// <param name="unqlite"></param>
        internal UnQLiteTransaction(UnQLite unqlite)
        {
            unQLite_ = unqlite;
            unQLite_.isAutoCommit_ = false;
        }
        /// <summary>
        /// IsNeedCommit
        /// </summary>
        private bool IsNeedCommit
        {
            get 
            { 
                return !unQLite_.isAutoCommit_;
            }
        }
        /// <summary>
        /// TryCommit
        /// </summary>
        /// <returns></returns>
        public UnQLiteResultCode TryCommit()
        {
            // Auto-commit is restored before the commit attempt, so the transaction counts as
            // ended even when the commit fails, and Dispose will not try again.
            unQLite_.isAutoCommit_ = true;
            UnQLiteResultCode result = UnQLiteResultCode.Ok;
            unQLite_.TryCommit(ref result);

            return result;
        }

        /// <summary>
        /// Commit
        /// </summary>
        public void Commit()
        {
            UnQLiteResultCode result = TryCommit();
            if (result != UnQLiteResultCode.Ok)
            {
                throw new UnQLiteException(result, unQLite_.GetDataBaseErrorLog());
            }
        }
        /// <summary>
        /// TryRollback
        /// </summary>
        /// <returns></returns>
        public UnQLiteResultCode TryRollback()
        {
            unQLite_.isAutoCommit_ = true;
            return unQLite_.Rollback();
        }
        /// <summary>
        /// Rollback
        /// </summary>
        public void Rollback()
        {
            // Throws UnQLiteException with the database error log when the rollback result is not
            // Ok.
            UnQLiteResultCode result = TryRollback();
            if (result != UnQLiteResultCode.Ok)
            {
                throw new UnQLiteException(result, unQLite_.GetDataBaseErrorLog());
            }
        }
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Commits only if neither Commit nor Rollback has already run; a failed commit here
            // throws out of Dispose.
            if (IsNeedCommit)
            {
                Commit();
            }
        }
    }
}
