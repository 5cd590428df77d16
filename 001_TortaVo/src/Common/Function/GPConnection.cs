using System;
using System.Data.SQLite;
using IxvaBex;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// An open connection to the sales database, for statements that have to run in one
    /// GPTransaction. Closed when disposed.
    /// </summary>
    public class GPConnection : IDisposable
    {
        private SQLiteConnection connection;

        public GPConnection()
        {
            connection = SqliteHelper.GetConnection();
            connection.Open();
        }

        internal SQLiteConnection Connection
        {
            get { return connection; }
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
