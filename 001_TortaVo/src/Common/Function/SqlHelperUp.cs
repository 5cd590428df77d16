using System.Data;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// SqlHelper with a CommandType, as the upgrade steps of DBUpdateUp call it. SQLite runs
    /// statement text only, so every command runs as CommandType.Text on the same database.
    /// </summary>
    public class SqlHelperUp
    {
        public static int ExecuteNonQuery(CommandType cmdType, string cmdText, params GPParameter[] commandParameters)
        {
            return SqlHelper.ExecuteNonQuery(cmdText, commandParameters);
        }

        public static DataTable ExecuteTables(CommandType cmdType, string cmdText, params GPParameter[] commandParameters)
        {
            return SqlHelper.ExecuteTables(cmdText, commandParameters);
        }

        public static object ExecuteScalar(CommandType cmdType, string cmdText, params GPParameter[] commandParameters)
        {
            return SqlHelper.ExecuteScalar(cmdText, commandParameters);
        }
    }
}
