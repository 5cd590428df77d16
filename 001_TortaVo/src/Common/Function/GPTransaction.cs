using System;
using System.Data.SQLite;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// A transaction on a GPConnection. What is not committed is rolled back when it is disposed.
    /// </summary>
    public class GPTransaction : IDisposable
    {
        private SQLiteTransaction transaction;

        public GPTransaction(GPConnection connection)
        {
            transaction = connection.Connection.BeginTransaction();
        }

        internal SQLiteTransaction Transaction
        {
            get { return transaction; }
        }

        public void Commit()
        {
            transaction.Commit();
        }

        public void Rollback()
        {
            transaction.Rollback();
        }

        public void Dispose()
        {
            transaction.Dispose();
        }
    }
}
