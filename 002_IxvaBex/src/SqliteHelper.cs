/*
 * Wraps System.Data.SQLite calls for the program's SQLite files. Overloads of ExecuteNonQuery,
 * ExecuteScalar, ExecuteTables, ExecutePageTables and ExecuteReader run SQL text in one of three
 * ways: against the Record.db path in strCon, against a connection the caller passes in, or inside
 * a caller's transaction. Overloads that take a parameter array go through PrepareCommand, which
 * opens the connection if needed and attaches the transaction and parameters; the plain-text
 * overloads build their command inline. A synchronized table caches parameter arrays by key and
 * hands back clones. MoveBaseInfo empties six tables in MenuData.db and refills them row by row
 * from Record.db, raising moveDBFlg while it runs, and MoveFileVacuum compacts MenuData.db.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;
using System.Windows.Forms;

namespace IxvaBex
{
    /// <summary>
    /// Static helper over the sales database Record.db in the program folder; each call without a
    /// connection argument opens and closes its own connection.
    /// </summary>
    public class SqliteHelper
    {
        // Database connstring
        public static readonly string strCon = @"data source=" + System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Record.db");
        /// <summary>
        /// Maps a string key to a SQLiteParameter array; the Synchronized wrapper lets several
        /// threads read and write the cache at once, and a missing key reads back as null.
        /// </summary>
        private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Public flag that MoveBaseInfo sets to 1 on entry and its finally block resets to 0.
        /// Other code can read it to tell that a copy into MenuData.db is under way.
        /// </summary>
        public static int moveDBFlg = 0;
        /// <summary>
        /// Get database connection object
        /// </summary>
        /// <returns></returns>
        public static SQLiteConnection GetConnection()
        {
            // Returns an unopened connection to Record.db; the caller must open, close and dispose
            // it.
            return new SQLiteConnection(strCon);
        }
        /// <summary>
        /// Execute sql statement without returning any value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commParms"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string cmdText, params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // The using block closes and disposes this connection when the method returns, whether
            // it returns normally or through an exception.
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                // PrepareCommand opens the fresh connection and adds the parameters in array
                // order; a null array adds none.
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                int val = cmd.ExecuteNonQuery();
                // Removes the caller's parameter objects from the command after it has run; the
                // affected-row count was already taken.
                cmd.Parameters.Clear();
                return val;
            }
        }
        /// <summary>
        /// Execute sql statement without returning any value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string cmdText)
        {
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                // No parameters are bound, so any values must already be written into cmdText.
                SQLiteCommand comm = new SQLiteCommand(cmdText, conn);
                comm.CommandType = CommandType.Text;
                int val = comm.ExecuteNonQuery();
                return val;
            }
        }
        /// <summary>
        ///Execute sql statement with SQLite database connection without returning any value
        /// </summary>
        /// <param name="connection">Database connection object</param>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters">Parameters</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(SQLiteConnection connection, string cmdText,
            params SQLiteParameter[] commandParameters)
        {
            // Works on a connection the caller owns: PrepareCommand opens it if it is closed, and
            // this method leaves it open afterwards, so closing it is the caller's job.
            SQLiteCommand cmd = new SQLiteCommand();
            PrepareCommand(cmd, connection, null, cmdText, commandParameters);
            int val = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return val;
        }
        /// <summary>
        /// Execute sql statement with SQLite database connection without returning any value
        /// </summary>
        /// <param name="connection">Database connection object</param>
        /// <param name="cmdText"></param>
        /// <returns>An integer value of executed rows</returns>
        public static int ExecuteNonQuery(SQLiteConnection connection, string cmdText)
        {
            // Unlike the overload above, this one does not open the connection, so the caller must
            // pass one that is already open or ExecuteNonQuery throws.
            SQLiteCommand cmd = new SQLiteCommand(cmdText, connection);
            cmd.CommandType = CommandType.Text;
            int val = cmd.ExecuteNonQuery();
            return val;
        }
        /// <summary>
        /// Execute sql statement with transaction support without returning any value
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(SQLiteTransaction trans, string cmdText,
            params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // The command runs on the transaction's own connection, so its work is committed or
            // rolled back together with the rest of that transaction; nothing is committed here.
            PrepareCommand(cmd, trans.Connection, trans, cmdText, commandParameters);
            int val = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return val;
        }
        /// <summary>
        /// Execute sql statement with transaction support without returning any value
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <returns>Returns number of impact rows</returns>
        public static int ExecuteNonQuery(SQLiteTransaction trans, string cmdText)
        {
            // Same as above without parameters; the caller still owns the commit or rollback and
            // the connection.
            SQLiteCommand cmd = new SQLiteCommand(cmdText, trans.Connection, trans);
            cmd.CommandType = CommandType.Text;
            int val = cmd.ExecuteNonQuery();
            return val;
        }
        /// <summary>
        /// Execute sql statement with transaction support and returns that DataTable value; the
        /// query sees the transaction's own uncommitted changes.
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataTable ExecuteTables(SQLiteTransaction trans, string cmdText)
        {
            SQLiteCommand comm = new SQLiteCommand(cmdText, trans.Connection, trans);
            comm.CommandType = CommandType.Text;
            // The adapter reads through the transaction's connection; the connection and
            // transaction stay open for the caller to finish.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(comm);
            DataTable dt = new DataTable();
            // Fill adds a column for each result column and a row for each result row; a query
            // with no rows yields an empty table that still has its columns.
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        ///Execute sql statement and returning SQLDataReader type value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static SQLiteDataReader ExecuteReader(string cmdText, params SQLiteParameter[] commandParameters)
        {
            // This connection is not in a using block: it must stay open while the caller reads
            // the rows, so it is released only when the returned reader is closed.
            SQLiteConnection conn = new SQLiteConnection(strCon);
            SQLiteCommand cmd = new SQLiteCommand();
            PrepareCommand(cmd, conn, null, cmdText, commandParameters);
            // CloseConnection ties the connection to the reader, so the caller must close or
            // dispose the reader, for example with a using block. A reader left open keeps
            // Record.db open.
            SQLiteDataReader rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            cmd.Parameters.Clear();
            return rd;
        }
        /// <summary>
        /// Execute sql statement and returning SQLDataReader type value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static SQLiteDataReader ExecuteReader(string cmdText)
        {
            // Same ownership as the parameter overload: the connection opened here is closed only
            // when the caller closes the returned reader.
            SQLiteConnection conn = new SQLiteConnection(strCon);
            if (conn.State != ConnectionState.Open) conn.Open();
            SQLiteCommand comm = new SQLiteCommand(cmdText, conn);
            comm.CommandType = CommandType.Text;
            SQLiteDataReader rd = comm.ExecuteReader(CommandBehavior.CloseConnection);
            return rd;
        }
        /// <summary>
        /// Execute sql statement and returns that DataTable value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static DataTable ExecuteTables(string cmdText, params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                // The adapter uses the connection that PrepareCommand already opened, and Fill
                // leaves it open; the using block closes it once the table is filled.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                cmd.Parameters.Clear();
                return dt;
            }
        }
        /// <summary>
        /// Execute sql statement and returns that DataTable value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataTable ExecuteTables(string cmdText)
        {
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                SQLiteCommand comm = new SQLiteCommand(cmdText, conn);
                comm.CommandType = CommandType.Text;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(comm);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }
        /// <summary>
        /// Execute sql statement and returns that DataTable value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static DataTable ExecutePageTables(string cmdText, int strPage, int maxPage, params SQLiteParameter[] commandParameters)
        {
            // Returns only a window of the full result; the query itself still reads every row,
            // and the adapter discards those outside the window.
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                SQLiteCommand cmd = new SQLiteCommand();
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataTable dt = new DataTable();
                // Fill takes a zero-based start record and a maximum count, so despite the names
                // strPage=20 and maxPage=10 return result rows 21 to 30. A start past the end
                // gives an empty table, and a maximum of 0 returns every row from the start
                // onward.
                adapter.Fill(strPage, maxPage, dt);
                cmd.Parameters.Clear();
                return dt;
            }
        }
        /// <summary>
        /// Execute sql statement and returns that DataTable value
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataTable ExecutePageTables(string cmdText,int strPage,int maxPage)
        {
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                SQLiteCommand comm = new SQLiteCommand(cmdText, conn);
                comm.CommandType = CommandType.Text;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(comm);
                DataTable dt = new DataTable();
                // Same windowing as the parameter overload, for example 0 and 50 give the first 50
                // rows.
                adapter.Fill(strPage,maxPage, dt);
                return dt;
            }
        }
        /// <summary>
        /// Execute sql statement returning first column values of the first row
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static object ExecuteScalar(string cmdText, params SQLiteParameter[] commandParameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                SQLiteCommand cmd = new SQLiteCommand();
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                // Returns the first column of the first row; it is null when the query returns no
                // rows and DBNull.Value when that cell is SQL NULL, so callers must check both
                // before converting.
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return val;
            }
        }
        /// <summary>
        /// Execute sql statement returning first column values of the first row
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static object ExecuteScalar(string cmdText)
        {
            using (SQLiteConnection conn = new SQLiteConnection(strCon))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                SQLiteCommand comm = new SQLiteCommand(cmdText, conn);
                comm.CommandType = CommandType.Text;
                // The value is read before the using block closes the connection, so the returned
                // object stays usable after the return.
                object val = comm.ExecuteScalar();
                return val;
            }
        }
        /// <summary>
        /// Execute sql statement returning first column values of the first row
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static object ExecuteScalar(SQLiteConnection connection, string cmdText,
            params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // PrepareCommand opens the caller's connection if needed and leaves it open for the
            // caller.
            PrepareCommand(cmd, connection, null, cmdText, commandParameters);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }
        /// <summary>
        /// Execute sql statement returning first column values of the first row
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static object ExecuteScalar(SQLiteConnection connection, string cmdText)
        {
            // The connection must already be open here, since nothing in this overload opens it.
            SQLiteCommand cmd = new SQLiteCommand(cmdText, connection);
            cmd.CommandType = CommandType.Text;
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }
        /// <summary>
        /// Cache parameters
        /// </summary>
        /// <param name="cacheKey"></param>
        /// <param name="commandParameters"></param>
        public static void CacheParameters(string cacheKey, params SQLiteParameter[] commandParameters)
        {
            // Stores the array the caller passed, replacing any earlier entry with the same key;
            // because the array itself is kept, later changes to its elements show up in later
            // clones.
            parmCache[cacheKey] = commandParameters;
        }
        /// <summary>
        /// Gets the parameters based on the cached.
        /// </summary>
        /// <param name="cacheKey"></param>
        /// <returns></returns>
        public static SQLiteParameter[] GetCachedParameters(string cacheKey)
        {
            // An unknown key gives null here, and the method returns null rather than an empty
            // array.
            SQLiteParameter[] cachedParms = (SQLiteParameter[])parmCache[cacheKey];
            if (cachedParms == null)
                return null;
            // Each parameter is cloned, so the caller can set values on the returned array and
            // hand it to a command without changing the cached entries. Later callers therefore
            // start again from the cached values.
            SQLiteParameter[] clonedParms = new SQLiteParameter[cachedParms.Length];
            for (int i = 0, j = cachedParms.Length; i < j; i++)
                clonedParms[i] = (SQLiteParameter)((ICloneable)cachedParms[i]).Clone();
            return clonedParms;
        }
        /// <summary>
        /// SqlCommanc a valid object initialization
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SQLiteParameter[] cmdParms)
        {
            // Opens only a closed connection, so a caller's connection that is already open is
            // used as it is.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            // The transaction is set only when one is passed, so overloads that pass null run each
            // statement on its own.
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                // Parameters are added in array order; with named placeholders such as @MenuID
                // each one is bound by its name.
                foreach (SQLiteParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }
        /// <summary>
        /// Vacuum the menu database
        /// </summary>
        public static int MoveFileVacuum()
        {
            // Opens MenuData.db in the application base folder, separate from Record.db.
            using (SQLiteConnection conn = new SQLiteConnection(@"data source=" + System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "MenuData.db")))
            {
                // The freshly created connection is always closed, so it is opened here; SQLite
                // creates the file if it does not exist.
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                // VACUUM rebuilds the whole file to give back the space left free by deleted rows.
                // It cannot run while a transaction is open on this connection.
                SQLiteCommand comm = new SQLiteCommand("vacuum", conn);
                comm.CommandType = CommandType.Text;
                int val = comm.ExecuteNonQuery();
                comm.Dispose();
                conn.Close();
                conn.Dispose();
                return val;

            }
        }
        /// <summary>
        /// MOVE DB
        /// </summary>
        public static int MoveBaseInfo()
        {
            // Raised before any database work; the finally block lowers it again on both success
            // and failure.
            moveDBFlg = 1;
            SQLiteConnection conn = null;
            SQLiteConnection connNew = null;
            SQLiteCommand cmdNew = null;
            try
            {
                // Record.db is the source and is only read from in this method.
                conn = new SQLiteConnection(@"data source=" + System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Record.db"));
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                // MenuData.db is the target that every delete and insert below writes to.
                connNew = new SQLiteConnection(@"data source=" + System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "MenuData.db"));
                if (connNew.State != ConnectionState.Open)
                    connNew.Open();
                // A missing MenuData.db (opened above as an empty file) gets its six tables from
                // menudata.sql beside the program, as Record.db gets its own from schema.sql.
                if (Convert.ToInt32(new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type='table'", connNew).ExecuteScalar()) == 0)
                    new SQLiteCommand(System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "menudata.sql")), connNew).ExecuteNonQuery();
                // Empties all six target tables first, so a repeated run does not duplicate rows
                // or collide on keys. Because no transaction wraps these statements, a failure
                // later leaves the target with whatever was deleted and inserted up to that point.
                cmdNew = new SQLiteCommand(@"delete from tbMenuList;delete from TBMenuClass;delete from TBRemark;delete from TBUnit;delete from TBServiceRing;delete from TBTableList;", connNew);
                cmdNew.ExecuteNonQuery();
                // Dishes come from the ViewMenuList view of the source, not straight from a table;
                // the view (as DBUpdate.Get1076 makes it) has no MenuName1 or MenuImage, so those stay empty.
                cmdNew = new SQLiteCommand(@"select * from ViewMenuList", conn);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmdNew);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                // Reused by each copy loop below to hold that table's INSERT text; each loop
                // reassigns it before use.
                string strSQl = "";
                SQLiteParameter[] param;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // One parameter per target column. Most values come straight from the source
                    // row, but QueryID is upper-cased, so "abc" is stored as "ABC" and a NULL
                    // becomes an empty string through ToString. The remaining columns receive the
                    // fixed values shown, whatever the source holds.
                    param = new SQLiteParameter[] { new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"] )
                                                   ,new SQLiteParameter("@MenuName0", dt.Rows[i]["MenuName0"] )
                                                   ,new SQLiteParameter("@MenuName1", "" )
                                                   ,new SQLiteParameter("@QueryID", dt.Rows[i]["QueryID"].ToString().ToUpper() )
                                                   ,new SQLiteParameter("@MenuImage", DBNull.Value )
                                                   ,new SQLiteParameter("@ClassID", dt.Rows[i]["ClassID"] )
                                                   ,new SQLiteParameter("@UnitID", dt.Rows[i]["UnitID"] )
                                                   ,new SQLiteParameter("@SPrice", dt.Rows[i]["SPrice"] )
                                                   ,new SQLiteParameter("@CPrice", dt.Rows[i]["CPrice"] )
                                                   ,new SQLiteParameter("@MPrice", dt.Rows[i]["MPrice"] )
                                                   ,new SQLiteParameter("@Rate", dt.Rows[i]["Rate"] )
                                                   ,new SQLiteParameter("@OrderID", dt.Rows[i]["OrderID"] )
                                                   ,new SQLiteParameter("@RemarkName0", "" )
                                                   ,new SQLiteParameter("@RemarkName1", "" )
                                                   ,new SQLiteParameter("@IsSale", dt.Rows[i]["IsSale"] )
                                                   ,new SQLiteParameter("@PlaceID", dt.Rows[i]["PlaceID"] )
                                                   ,new SQLiteParameter("@IsCompo", "0")
                                                   ,new SQLiteParameter("@IsStock", dt.Rows[i]["IsStock"] )
                                                   ,new SQLiteParameter("@AlarmStock", dt.Rows[i]["AlarmStock"] )
                                                   ,new SQLiteParameter("@IsDiscount", dt.Rows[i]["IsDiscount"] )
                                                   ,new SQLiteParameter("@IsStop", dt.Rows[i]["IsStop"] )
                                                   ,new SQLiteParameter("@IsSeason", dt.Rows[i]["IsSeason"] )
                                                   ,new SQLiteParameter("@IsService", dt.Rows[i]["IsService"] )
                                                   ,new SQLiteParameter("@IsMCount", dt.Rows[i]["IsMCount"] )
                                                   ,new SQLiteParameter("@IsShowClient", dt.Rows[i]["IsShowClient"] )
                                                   ,new SQLiteParameter("@useYn", "0")
                                                   ,new SQLiteParameter("@Stock", "0")};
                    strSQl = "INSERT INTO tbMenuList ";
                    strSQl += "(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,Stock)";
                    strSQl += "VALUES";
                    strSQl += "(@MenuID,@MenuName0,@MenuName1,@QueryID,@MenuImage,@ClassID,@UnitID,@SPrice,@CPrice,@MPrice,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn,@Stock)";

                    // A new command is built per row, and each INSERT commits on its own because
                    // no transaction is open.
                    cmdNew = new SQLiteCommand(strSQl, connNew);
                    cmdNew.Parameters.AddRange(param);
                    int val = cmdNew.ExecuteNonQuery();
                }
                // Menu classes are copied column for column, with no values changed.
                cmdNew = new SQLiteCommand("select * from TBMenuClass", conn);
                adapter = new SQLiteDataAdapter(cmdNew);
                dt = new DataTable();
                adapter.Fill(dt);
                strSQl = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The column names read here must exist in the source table, or the row
                    // indexer throws and the copy stops.
                    param = new SQLiteParameter[] { new SQLiteParameter("@ClassID", dt.Rows[i]["ClassID"] )
                                                   ,new SQLiteParameter("@ClassName0", dt.Rows[i]["ClassName0"] )
                                                   ,new SQLiteParameter("@ClassName1", dt.Rows[i]["ClassName1"] )
                                                   ,new SQLiteParameter("@ParentID", dt.Rows[i]["ParentID"] )
                                                   ,new SQLiteParameter("@Flag", dt.Rows[i]["Flag"] )
                                                   ,new SQLiteParameter("@OrderID", dt.Rows[i]["OrderID"] )
                                                   ,new SQLiteParameter("@UseYn", dt.Rows[i]["UseYn"] )};
                    strSQl = "INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)VALUES(@ClassID,@ClassName0,@ClassName1,@ParentID,@Flag,@OrderID,@UseYn)";
                    cmdNew = new SQLiteCommand(strSQl, connNew);
                    cmdNew.Parameters.AddRange(param);
                    int val = cmdNew.ExecuteNonQuery();
                }
                // Remarks are copied whole, except that QueryID is upper-cased in the same way as
                // for dishes.
                cmdNew = new SQLiteCommand("select * from TBRemark", conn);
                adapter = new SQLiteDataAdapter(cmdNew);
                dt = new DataTable();
                adapter.Fill(dt);
                strSQl = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // RemarkType and both name columns pass through unchanged.
                    param = new SQLiteParameter[] { new SQLiteParameter("@RemarkID", dt.Rows[i]["RemarkID"] )
                                                   ,new SQLiteParameter("@RemarkType", dt.Rows[i]["RemarkType"] )
                                                   ,new SQLiteParameter("@RemarkName0", dt.Rows[i]["RemarkName0"] )
                                                   ,new SQLiteParameter("@RemarkName1", dt.Rows[i]["RemarkName1"] )
                                                   ,new SQLiteParameter("@QueryID", dt.Rows[i]["QueryID"].ToString().ToUpper() )};
                    strSQl = "INSERT INTO TBRemark (RemarkID,RemarkType,RemarkName0,RemarkName1,QueryID)VALUES(@RemarkID,@RemarkType,@RemarkName0,@RemarkName1,@QueryID)";
                    cmdNew = new SQLiteCommand(strSQl, connNew);
                    cmdNew.Parameters.AddRange(param);
                    int val = cmdNew.ExecuteNonQuery();
                }
                // Service-ring rows carry only an id and two names, all copied as they are.
                cmdNew = new SQLiteCommand("select * from TBServiceRing", conn);
                adapter = new SQLiteDataAdapter(cmdNew);
                dt = new DataTable();
                adapter.Fill(dt);
                strSQl = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    param = new SQLiteParameter[] { new SQLiteParameter("@RingID", dt.Rows[i]["RingID"] )
                                                   ,new SQLiteParameter("@RingName0", dt.Rows[i]["RingName0"] )
                                                   ,new SQLiteParameter("@RingName1", dt.Rows[i]["RingName1"] )};
                    strSQl = "INSERT INTO TBServiceRing (RingID,RingName0,RingName1)VALUES(@RingID,@RingName0,@RingName1)";
                    cmdNew = new SQLiteCommand(strSQl, connNew);
                    cmdNew.Parameters.AddRange(param);
                    int val = cmdNew.ExecuteNonQuery();
                }
                // Units are copied column for column, UseYn included.
                cmdNew = new SQLiteCommand("select * from TBUnit", conn);
                adapter = new SQLiteDataAdapter(cmdNew);
                dt = new DataTable();
                adapter.Fill(dt);
                strSQl = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    param = new SQLiteParameter[] { new SQLiteParameter("@UnitID", dt.Rows[i]["UnitID"] )
                                                   ,new SQLiteParameter("@UnitName0", dt.Rows[i]["UnitName0"] )
                                                   ,new SQLiteParameter("@UnitName1", dt.Rows[i]["UnitName1"] )
                                                   ,new SQLiteParameter("@UseYn", dt.Rows[i]["UseYn"] )};
                    strSQl = "INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn)VALUES(@UnitID,@UnitName0,@UnitName1,@UseYn)";
                    cmdNew = new SQLiteCommand(strSQl, connNew);
                    cmdNew.Parameters.AddRange(param);
                    int val = cmdNew.ExecuteNonQuery();
                }
                // Table rows keep their id, names, area, type, state, OrderID and CheckInTime from
                // the source.
                cmdNew = new SQLiteCommand("select * from TBTableList", conn);
                adapter = new SQLiteDataAdapter(cmdNew);
                dt = new DataTable();
                adapter.Fill(dt);
                strSQl = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // InputID, BookingID, Amount, Deposit and UserID are not read from the source;
                    // every copied row gets an empty string or "0" for them.
                    param = new SQLiteParameter[] { new SQLiteParameter("@TableID", dt.Rows[i]["TableID"] )
                                                   ,new SQLiteParameter("@TableName0", dt.Rows[i]["TableName0"] )
                                                   ,new SQLiteParameter("@TableName1", dt.Rows[i]["TableName1"] )
                                                   ,new SQLiteParameter("@AreaID", dt.Rows[i]["AreaID"] )
                                                   ,new SQLiteParameter("@TableType", dt.Rows[i]["TableType"] )
                                                   ,new SQLiteParameter("@TableState", dt.Rows[i]["TableState"] )
                                                   ,new SQLiteParameter("@InputID", "")
                                                   ,new SQLiteParameter("@BookingID", "")
                                                   ,new SQLiteParameter("@Amount", "0")
                                                   ,new SQLiteParameter("@Deposit", "0")
                                                   ,new SQLiteParameter("@OrderID", dt.Rows[i]["OrderID"])
                                                   ,new SQLiteParameter("@CheckInTime", dt.Rows[i]["CheckInTime"] )
                                                   ,new SQLiteParameter("@UserID", "0")};
                    strSQl = "INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID)VALUES(@TableID,@TableName0,@TableName1,@AreaID,@TableType,@TableState,@InputID,@BookingID,@Amount,@Deposit,@OrderID,@CheckInTime,@UserID)";
                    cmdNew = new SQLiteCommand(strSQl, connNew);
                    cmdNew.Parameters.AddRange(param);
                    int val = cmdNew.ExecuteNonQuery();
                }
                // Compacts MenuData.db after the deletes and inserts, so pages freed by the
                // deleted rows are returned to the file system.
                cmdNew = new SQLiteCommand("vacuum", connNew);
                cmdNew.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                // The exception goes on to the caller only after the finally block has closed both
                // connections and reset moveDBFlg.
                throw err;
            }
            finally
            {
                // Cleanup releases whatever was created, and moveDBFlg is always reset.
                if (conn != null)
                {
                    // Disposes the last command used, then the source connection.
                    if (cmdNew != null)
                        cmdNew.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                if (connNew != null)
                {
                    connNew.Close();
                    connNew.Dispose();
                }
                // Reset here so the flag drops back to 0 on every exit, normal or failed.
                moveDBFlg = 0;
            }
            // Failures always throw, so a returned value is always 1 and only means the copy and
            // vacuum finished.
            return 1;
        }
    }
}
