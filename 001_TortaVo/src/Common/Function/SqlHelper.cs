using System;
using System.Data;
using System.IO;
using IxvaBex;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// The POS's statements on the sales database (SQLite, Record.db beside the program). The work
    /// is done by IxvaBex.SqliteHelper; this class takes GPParameter/GPTransaction and hands them on.
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        public static int ExecuteNonQuery(string cmdText, params GPParameter[] commandParameters)
        {
            return SqliteHelper.ExecuteNonQuery(cmdText, GPParameter.ToSQLiteParameters(commandParameters, cmdText));
        }

        /// <summary>
        /// Runs a statement inside the transaction; it is kept or undone with the transaction.
        /// </summary>
        public static int ExecuteNonQuery(GPTransaction trans, string cmdText, params GPParameter[] commandParameters)
        {
            return SqliteHelper.ExecuteNonQuery(trans.Transaction, cmdText, GPParameter.ToSQLiteParameters(commandParameters, cmdText));
        }

        /// <summary>
        /// Runs a query and returns all its rows.
        /// </summary>
        public static DataTable ExecuteTables(string cmdText, params GPParameter[] commandParameters)
        {
            return SqliteHelper.ExecuteTables(cmdText, GPParameter.ToSQLiteParameters(commandParameters, cmdText));
        }

        /// <summary>
        /// Runs a query inside the transaction, so that it sees the transaction's own changes.
        /// </summary>
        public static DataTable ExecuteTables(GPTransaction trans, string cmdText)
        {
            return SqliteHelper.ExecuteTables(trans.Transaction, cmdText);
        }

        /// <summary>
        /// Runs a query and returns the first column of its first row (null when there is no row).
        /// </summary>
        public static object ExecuteScalar(string cmdText, params GPParameter[] commandParameters)
        {
            return SqliteHelper.ExecuteScalar(cmdText, GPParameter.ToSQLiteParameters(commandParameters, cmdText));
        }

        /// <summary>
        /// First start: when the database has no tables yet, builds them with the base rows from
        /// schema.sql beside the program (the schema of version 1.0.2.6, which DBUpdate upgrades).
        /// Returns true when it did so.
        /// </summary>
        public static bool CreateDB()
        {
            object tables = ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type='table'");
            if (Convert.ToInt32(tables) > 0)
                return false;
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            using (GPConnection conn = new GPConnection())
            {
                using (GPTransaction trans = new GPTransaction(conn))
                {
                    ExecuteNonQuery(trans, script);
                    trans.Commit();
                }
            }
            return true;
        }
    }
}
