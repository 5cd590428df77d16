using System;
using System.IO;
using TortaVo.Common.Function;
using Xunit;

namespace TortaVo.Tests
{
    [Collection("db")]
    public class StartTests
    {
        [Fact]
        public void FirstStartBuildsTheDatabaseAndUpgradesItOnce()
        {
            Db.Fresh();
            Assert.True(new DBUpdate().checkDB());
            string version = SqlHelper.ExecuteScalar("select SysVersion from TBSystemConfig").ToString();
            Assert.Equal(System.Configuration.ConfigurationManager.AppSettings["VERSION"], version);
            Assert.Equal("0000", SqlHelper.ExecuteScalar("select UserID from TBUserInfo where UserID='0000'"));

            // a second start finds the stored version and leaves the data alone
            SqlHelper.ExecuteNonQuery("update TBSystemConfig set SysVersion='kept'");
            Assert.True(new DBUpdate().checkDB());
            Assert.Equal("kept", SqlHelper.ExecuteScalar("select SysVersion from TBSystemConfig"));
        }
    }

    /// <summary>The tests share the program's one database file beside the assembly.</summary>
    static class Db
    {
        public static void Fresh()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Record.db");
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            if (File.Exists(file)) File.Delete(file);
        }

        static bool ready;
        /// <summary>A database at the newest version, made once for the tests that need one.</summary>
        public static void Ready()
        {
            if (ready) return;
            Fresh();
            new DBUpdate().checkDB();
            ready = true;
        }
    }
}
