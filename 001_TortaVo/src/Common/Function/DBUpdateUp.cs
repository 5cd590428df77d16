using System;
using System.Data;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 数据库更新类
    /// DATE:2014-03
    /// </summary>
    public class DBUpdateUp
    {
        /// <summary>
        /// 检查更新
        /// </summary>
        /// <returns></returns>
        public bool checkDB()
        {
            string strVersion = "";
            // SysVersion is added by Get1030 and stays NULL until Get1044 or Get1076 writes a
            // value. A database upgraded only that far therefore still reads as empty here.
            object objv = SqlHelperUp.ExecuteScalar(CommandType.Text, "select SysVersion from TBSystemConfig");
            // Both null and DBNull mean no version has been recorded yet; either case takes the
            // oldest chain.
            if (objv is DBNull || objv == null)
            {
                // An unrecorded version selects the longest chain, the only one that starts with
                // Get1026.
                strVersion = "1.0.2.6";
            }
            else
            {
                // The stored text is used as-is, with no trimming or parsing, before the string
                // comparisons below.
                strVersion = objv.ToString();
            }
            // The Loading form must contain a control named label1: Controls.Find searches child
            // controls recursively, and indexing [0] on an empty result throws before any upgrade
            // step runs.
            Loading f1 = new Loading();
            ((Label)f1.Controls.Find("label1", true)[0]).Text = "系统数据初始化中，请稍候...";
            // Show is non-modal and returns immediately. The steps below then run synchronously in
            // this method while the form is on screen, and it is closed only after the branch
            // finishes.
            f1.Show();//给予进度条显示
            //DB update
            if (strVersion == "1.0.2.6")
            {
                Get1026();
                Get1030();
                Get1031();
                Get1032();
                Get1041();
                Get1042();
                Get1044();
                Get1047();
                Get1048();
                Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053();
                Get1054();
                Get1056();
                Get1057();
                Get1058();
                Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else
            {
                if (strVersion == "1.0.2.8")
                {
                    Get1030();
                    Get1031();
                    Get1032();
                    Get1041();
                    Get1042();
                    Get1044();
                    Get1047();
                    Get1048();
                    Get1049();
                    Get1050();
                    Get1051();
                    Get1052();
                    Get1053();
                    Get1054();
                    Get1056();
                    Get1057();
                    Get1058();
                    Get1060();
                    Get1070();
                    Get1071();
                    Get1074();
                    Get1075();
                    Get1076();
                }
                else
                {
                    if (strVersion == "1.0.3.0")
                    {
                        Get1031();
                        Get1032();
                        Get1041();
                        Get1042();
                        Get1044();
                        Get1047();
                        Get1048();
                        Get1049();
                        Get1050();
                        Get1051();
                        Get1052();
                        Get1053();
                        Get1054();
                        Get1056();
                        Get1057();
                        Get1058();
                        Get1060();
                        Get1070();
                        Get1071();
                        Get1074();
                        Get1075();
                        Get1076();
                    }
                    else
                    {
                        if (strVersion == "1.0.3.1")
                        {
                            Get1032();
                            Get1041();
                            Get1042();
                            Get1044();
                            Get1047();
                            Get1048();
                            Get1049();
                            Get1050();
                            Get1051();
                            Get1052();
                            Get1053();
                            Get1054();
                            Get1056();
                            Get1057();
                            Get1058();
                            Get1060();
                            Get1070();
                            Get1071();
                            Get1074();
                            Get1075();
                            Get1076();
                        }
                        else
                        {
                            if (strVersion == "1.0.3.2"
                                || strVersion == "1.0.3.3"
                                || strVersion == "1.0.3.4"
                                || strVersion == "1.0.3.5"
                                || strVersion == "1.0.3.6"
                                || strVersion == "1.0.3.7"
                                || strVersion == "1.0.3.8"
                                || strVersion == "1.0.3.9"
                                || strVersion == "1.0.4.0"
                                )
                            {
                                Get1041();
                                Get1042();
                                Get1044();
                                Get1047();
                                Get1048();
                                Get1049();
                                Get1050();
                                Get1051();
                                Get1052();
                                Get1053();
                                Get1054();
                                Get1056();
                                Get1057();
                                Get1058();
                                Get1060();
                                Get1070();
                                Get1071();
                                Get1074();
                                Get1075();
                                Get1076();
                            }
                            else
                            {
                                if (strVersion == "1.0.4.1")
                                {
                                    Get1042();
                                    Get1044();
                                    Get1047();
                                    Get1048();
                                    Get1049();
                                    Get1050();
                                    Get1051();
                                    Get1052();
                                    Get1053();
                                    Get1054();
                                    Get1056();
                                    Get1057();
                                    Get1058();
                                    Get1060();
                                    Get1070();
                                    Get1071();
                                    Get1074();
                                    Get1075();
                                    Get1076();
                                }
                                else
                                {
                                    if (strVersion == "1.0.4.2" || strVersion == "1.0.4.3")
                                    {
                                        Get1044();
                                        Get1047();
                                        Get1048();
                                        Get1049();
                                        Get1050();
                                        Get1051();
                                        Get1052();
                                        Get1053();
                                        Get1054();
                                        Get1056();
                                        Get1057();
                                        Get1058();
                                        Get1060();
                                        Get1070();
                                        Get1071();
                                        Get1074();
                                        Get1075();
                                        Get1076();
                                    }
                                    else
                                    {
                                        if (strVersion == "1.0.4.4" || strVersion == "1.0.4.5" || strVersion == "1.0.4.6")
                                        {
                                            Get1047();
                                            Get1048();
                                            Get1049();
                                            Get1050();
                                            Get1051();
                                            Get1052();
                                            Get1053();
                                            Get1054();
                                            Get1056();
                                            Get1057();
                                            Get1058();
                                            Get1060();
                                            Get1070();
                                            Get1071();
                                            Get1074();
                                            Get1075();
                                            Get1076();
                                        }
                                        else
                                        {
                                            if (strVersion == "1.0.4.7")
                                            {
                                                Get1048();
                                                Get1049();
                                                Get1050();
                                                Get1051();
                                                Get1052();
                                                Get1053();
                                                Get1054();
                                                Get1056();
                                                Get1057();
                                                Get1058();
                                                Get1060();
                                                Get1070();
                                                Get1071();
                                                Get1074();
                                                Get1075();
                                                Get1076();
                                            }
                                            else
                                            {
                                                if (strVersion == "1.0.4.8")
                                                {
                                                    Get1049();
                                                    Get1050();
                                                    Get1051();
                                                    Get1052();
                                                    Get1053();
                                                    Get1054();
                                                    Get1056();
                                                    Get1057();
                                                    Get1058();
                                                    Get1060();
                                                    Get1070();
                                                    Get1071();
                                                    Get1074();
                                                    Get1075();
                                                    Get1076();
                                                }
                                                else
                                                {
                                                    if (strVersion == "1.0.4.9")
                                                    {
                                                        Get1050();
                                                        Get1051();
                                                        Get1052();
                                                        Get1053();
                                                        Get1054();
                                                        Get1056();
                                                        Get1057();
                                                        Get1058();
                                                        Get1060();
                                                        Get1070();
                                                        Get1071();
                                                        Get1074();
                                                        Get1075();
                                                        Get1076();
                                                    }
                                                    else
                                                    {
                                                        if (strVersion == "1.0.5.0")
                                                        {
                                                            Get1051();
                                                            Get1052();
                                                            Get1053();
                                                            Get1054();
                                                            Get1056();
                                                            Get1057();
                                                            Get1058();
                                                            Get1060();
                                                            Get1070();
                                                            Get1071();
                                                            Get1074();
                                                            Get1075();
                                                            Get1076();
                                                        }
                                                        else
                                                        {
                                                            if (strVersion == "1.0.5.1")
                                                            {
                                                                Get1052();
                                                                Get1053();
                                                                Get1054();
                                                                Get1056();
                                                                Get1057();
                                                                Get1058();
                                                                Get1060();
                                                                Get1070();
                                                                Get1071();
                                                                Get1074();
                                                                Get1075();
                                                                Get1076();
                                                            }
                                                            else
                                                            {
                                                                if (strVersion == "1.0.5.2")
                                                                {
                                                                    Get1053();
                                                                    Get1054();
                                                                    Get1056();
                                                                    Get1058();
                                                                    Get1060();
                                                                    Get1070();
                                                                    Get1071();
                                                                    Get1074();
                                                                    Get1075();
                                                                    Get1076();
                                                                }
                                                                else
                                                                {
                                                                    if (strVersion == "1.0.5.3")
                                                                    {
                                                                        Get1054();
                                                                        Get1056();
                                                                        Get1057();
                                                                        Get1058();
                                                                        Get1060();
                                                                        Get1070();
                                                                        Get1071();
                                                                        Get1074();
                                                                        Get1075();
                                                                        Get1076();
                                                                    }
                                                                    else
                                                                    {
                                                                        if (strVersion == "1.0.5.4" || strVersion == "1.0.5.5")
                                                                        {
                                                                            Get1054();
                                                                            Get1056();
                                                                            Get1057();
                                                                            Get1058();
                                                                            Get1060();
                                                                            Get1070();
                                                                            Get1071();
                                                                            Get1074();
                                                                            Get1075();
                                                                            Get1076();
                                                                        }
                                                                        else
                                                                        {

                                                                            if (strVersion == "1.0.5.6")
                                                                            {
                                                                                Get1057();
                                                                                Get1058();
                                                                                Get1060();
                                                                                Get1070();
                                                                                Get1071();
                                                                                Get1074();
                                                                                Get1075();
                                                                                Get1076();
                                                                            }
                                                                            else
                                                                            {
                                                                                if (strVersion == "1.0.5.7" || strVersion == "1.0.5.8" || strVersion == "1.0.5.9")
                                                                                {
                                                                                    Get1058();
                                                                                    Get1060();
                                                                                    Get1070();
                                                                                    Get1071();
                                                                                    Get1074();
                                                                                    Get1075();
                                                                                    Get1076();
                                                                                }
                                                                                else
                                                                                {

                                                                                    if (strVersion == "1.0.6.0" || strVersion == "1.0.6.1")
                                                                                    {
                                                                                        Get1060();
                                                                                        Get1070();
                                                                                        Get1071();
                                                                                        Get1074();
                                                                                        Get1075();
                                                                                        Get1076();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (strVersion == "1.0.6.2" || strVersion == "1.0.6.3"
                                                                                            || strVersion == "1.0.6.4"
                                                                                            || strVersion == "1.0.6.5"
                                                                                            || strVersion == "1.0.6.6"
                                                                                            || strVersion == "1.0.6.7")
                                                                                        {
                                                                                            Get1070();
                                                                                            Get1071();
                                                                                            Get1074();
                                                                                            Get1075();
                                                                                            Get1076();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (strVersion == "1.0.7.0")
                                                                                            {
                                                                                                Get1071();
                                                                                                Get1074();
                                                                                                Get1075();
                                                                                                Get1076();

                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (strVersion == "1.0.7.1" || strVersion == "1.0.7.2" || strVersion == "1.0.7.3")
                                                                                                {
                                                                                                    Get1074();
                                                                                                    Get1075();
                                                                                                    Get1076();
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (strVersion == "1.0.7.4" || strVersion == "1.0.7.5")
                                                                                                    {
                                                                                                        Get1075();
                                                                                                        Get1076();
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (strVersion == "1.0.7.6")
                                                                                                        {

                                                                                                            Get1076();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            f1.Close();
            // The result is always true, so a caller cannot tell from it which steps ran.
            return true;
        }
        /// <summary>
        /// 更新到1.0.7.6
        /// </summary>
        private void Get1076()
        {
            string strSql = "update TBSystemConfig set SysVersion='1.0.7.6';";
            // Appends the SQL text held by DBUpdate.DiscountTrigger directly after the stamp. Its
            // content comes from the DBUpdate class and is sent unchanged.
            strSql += DBUpdate.DiscountTrigger;
            // Unlike every other step, Get1076 reads and writes through SqlHelper rather than
            // SqlHelperUp, and it passes no CommandType.
            DataTable dt = SqlHelper.ExecuteTables("select * from TBMenuClass where ClassID=3");
            // The relocation runs only when a class with ID 3 exists. If there is none, this step
            // inserts no class 3.
            if (dt.Rows.Count > 0)
            {
                // A ClassName0 equal to '原材料' marks ID 3 as already holding the reserved class.
                // Any other name means a user class occupies ID 3 and must be moved to a new ID.
                if (dt.Rows[0]["ClassName0"].ToString() != "原材料")
                {
                    // The new ID is the current maximum plus one; for example, with classes 1 to 8
                    // the maximum is 8 and the moved class gets 9. A row with ID 3 exists here, so
                    // the maximum is never NULL.
                    string strNewID = SqlHelper.ExecuteScalar("select max(ClassID) from TBMenuClass").ToString();
                    strNewID = Convert.ToString(Convert.ToInt32(strNewID) + 1);
                    // ParentID is set to the new ID as well, so the moved class stays its own
                    // parent, matching how the inserted class 3 uses ParentID 3.
                    strSql += "update TBMenuClass set ClassID='" + strNewID + "',ParentID='" + strNewID + "' where ClassID=3;";
                    // Every table that stores the class ID follows the moved class. These updates
                    // come before the INSERT, so the new class 3 starts with no menu items,
                    // discount ranges or consumption rows.
                    strSql += "update TBMenuList set ClassID='" + strNewID + "' where ClassID=3;";
                    strSql += "update TBDiscountRange set ClassID='" + strNewID + "' where ClassID=3;";
                    strSql += "update TBConsumList set ClassID='" + strNewID + "' where ClassID=3;";
                    strSql += "update TBEndConsumList set ClassID='" + strNewID + "' where ClassID=3;";
                    // The reserved class is inserted with ClassID and ParentID 3, OrderID 1 and
                    // UseYn 0.
                    strSql += "INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)VALUES(3,'原材料','原材料',3,0,1,0);";

                }
            }
            // These four program-row updates have no guard and run on every call. 011100 gets the
            // raw-material path with UseYn '0', 040300 is retitled, and 070100 and 070800 are
            // switched on.
            strSql += "update TBProgram set MenuTitle0='原材料管理',MenuTitle1='原材料管理',MenuPath='BaseInfo.RawM',UseYn='0' where MenuTire='011100';";
            strSql += "update TBProgram set UseYn='0',MenuTitle0='总部采购管理',MenuTitle1='总部采购管理' where MenuTire='040300';";
            strSql += "update TBProgram set UseYn='1' where MenuTire='070100';";
            strSql += "update TBProgram set UseYn='1' where MenuTire='070800';";
            // Only the column list of TBMenuSpeck matters, so a single row is fetched; an empty
            // table still shows its columns.
            dt = SqlHelper.ExecuteTables("select * from TBMenuSpeck limit 0,1");
            // mergeStock is captured before the ALTER below, so it is true only on the run that
            // adds AlarmStock. The stock merge further down depends on it, which keeps
            // TBPlaceGoods stock from being added a second time on a later call.
            bool mergeStock = !dt.Columns.Contains("AlarmStock");
            if (!dt.Columns.Contains("AlarmStock"))
            {
                // Existing spec rows receive AlarmStock 0 and IsSale 1. Each of the two columns
                // has its own check.
                strSql += "ALTER TABLE TBMenuSpeck ADD COLUMN AlarmStock int;";
                strSql += "update TBMenuSpeck set AlarmStock=0;";
            }
            if (!dt.Columns.Contains("IsSale"))
            {
                strSql += "ALTER TABLE TBMenuSpeck ADD COLUMN IsSale int;";
                strSql += "update TBMenuSpeck set IsSale=1;";
            }
            dt = SqlHelper.ExecuteTables("select * from TBMenuList limit 0,1");
            if (!dt.Columns.Contains("IsBixuan"))
            {
                // Each of the three TBMenuList columns is checked separately and declared with
                // default 0. Existing rows are also set to 0 explicitly.
                strSql += "ALTER TABLE TBMenuList ADD COLUMN IsBixuan int default (0) ;";
                strSql += "update TBMenuList set IsBixuan=0;";
            }
            if (!dt.Columns.Contains("IsTongpei"))
            {
                strSql += "ALTER TABLE TBMenuList ADD COLUMN IsTongpei int default (0) ;";
                strSql += "update TBMenuList set IsTongpei=0;";
            }
            if (!dt.Columns.Contains("IsChainMenu"))
            {
                strSql += "ALTER TABLE TBMenuList ADD COLUMN IsChainMenu int default (0) ;";
                strSql += "update TBMenuList set IsChainMenu=0;";
            }
            // All TBPlaceGoods rows are read now, before the batch runs. The values are spliced
            // into the statements as text.
            dt = SqlHelper.ExecuteTables("select * from TBPlaceGoods");
            // When mergeStock is false the loop body never runs, regardless of how many rows were
            // read.
            for (int i = 0; mergeStock && i < dt.Rows.Count; i++)
            {
                // Each row adds its Stock to the spec whose MenuID and SpeckID, concatenated,
                // equal the row's menuid, and overwrites AlarmStock. For example, menuid '121'
                // with Stock 5 and AlarmStock 2 updates MenuID 12, SpeckID 1 to Stock+5 and
                // AlarmStock 2.
                strSql += "update TBMenuSpeck set Stock=Stock+" + dt.Rows[i]["Stock"].ToString() + ",AlarmStock=" + dt.Rows[i]["AlarmStock"].ToString() + " where menuid || SpeckID='" + dt.Rows[i]["menuid"].ToString() + "';";
            }


            //更新VIEW:ViewMenuList菜单层级
            dt = SqlHelper.ExecuteTables("select * from ViewMenuList");
            // The view is rebuilt whenever its column list contains MenuName0. The new definition
            // exposes MenuName0 too, so every later call of Get1076 drops and recreates it again.
            if (dt.Columns.Contains("MenuName0"))
            {
                // The old view is dropped first because SQLite has no CREATE OR REPLACE VIEW. The
                // CREATE that follows reuses the same name.
                strSql += "drop VIEW ViewMenuList;";
                strSql += "CREATE VIEW ViewMenuList AS ";
                // The new view reads B.IsSale, B.AlarmStock and B.WPrice from TBMenuSpeck and
                // IsBixuan and IsTongpei from TBMenuList. These come from the ALTERs earlier in
                // this batch and from Get1057, so this CREATE must stay after them. MenuID 12 with
                // spec 1 and SpeckName 'L' yields MenuID '121' and name 'X L'.
                strSql += "SELECT A.MenuID || B.SpeckID MenuID, A.MenuName0 || ' ' || B.SpeckName MenuName0,A.QueryID,A.ClassID,D.ClassName0,D.OrderID COrderID,A.UnitID,C.UnitName0,A.Rate,A.OrderID,A.RemarkName0,B.IsSale,A.PlaceID,A.IsCompo,A.IsStock,B.AlarmStock,A.IsDiscount,A.IsStop,A.IsSeason,A.IsService,A.IsMCount,A.IsShowClient,A.UseYn,A.IsHotMenu,A.Time1,A.Time2,A.IsBixuan, A.IsTongpei,B.SPrice,B.CPrice,B.MPrice,B.Stock,B.WPrice ";
                // The ON condition limits rows to menu items that have at least one spec, with one
                // view row per spec. The LEFT JOINs keep items whose unit or class is missing,
                // leaving UnitName0 or ClassName0 NULL.
                strSql += 
                "FROM TBMenuList A CROSS JOIN TBMenuSpeck B on A.MenuID=B.MenuID LEFT JOIN TBUnit C ON A.UnitID=C.UnitID LEFT JOIN TBMenuClass D ON A.ClassID=D.ClassID order by A.ClassID,A.OrderID,A.MenuID,B.SpeckID;";
            }


            dt = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            // LOGIN_GUBUM is added once, and existing config rows are set to 0.
            if (!dt.Columns.Contains("LOGIN_GUBUM"))
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN LOGIN_GUBUM int;";
                strSql += "update TBSystemConfig set LOGIN_GUBUM=0;";
            }
            // These three app-config keys are set to "1" on every call, before the SQL batch is
            // sent, so writing them does not depend on how the batch turns out.
            ConfigurationDispose.UpdateAppConfig("GUID", "1");
            ConfigurationDispose.UpdateAppConfig("DB_TYPE", "1");
            ConfigurationDispose.UpdateAppConfig("SYS_TYPE", "1");

            // The string always holds at least the version stamp here, so the batch is always
            // executed.
            if (strSql.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(strSql);
            }
        }

        /// <summary>
        /// 更新到1.0.7.5
        /// </summary>
        private void Get1075()
        {
            string strSql = "";
            // Table existence is tested by counting sqlite_master entries; null, DBNull or "0" all
            // mean the table is absent. The same test is used throughout the class.
            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBEndWorkList'");
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                // TBEndWorkList is keyed by CounterID, StrTime and ItemName together, so one
                // counter can hold several items for the same time string.
                strSql += "CREATE TABLE 'TBEndWorkList' (";
                strSql += "'CounterID' integer NOT NULL,";
                strSql += "'StrTime' varchar(20) NOT NULL,";
                strSql += "'ItemName'  nvarchar(50) NOT NULL,";
                strSql += "'Price'   REAL(18,2),";
                strSql += "'Flag'  integer,";
                strSql += "'ord'  integer,";
                strSql += "PRIMARY KEY ('CounterID' ASC, 'StrTime' ASC, 'ItemName' ASC)";
                strSql += ");";
            }

            // limit 0,1 keeps the probe small; only the returned column list decides whether
            // UpState is added.
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBCheckIn limit 0,1");
            if (!dt.Columns.Contains("UpState"))
            {
                // Existing check-ins get UpState 1. The same pattern follows for TBEndConsumList
                // and TBConsumList, each with its own check.
                strSql += "ALTER TABLE TBCheckIn ADD COLUMN UpState int;";
                strSql += "update TBCheckIn set UpState=1;";
            }

            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBEndConsumList limit 0,1");
            if (!dt.Columns.Contains("UpState"))
            {
                strSql += "ALTER TABLE TBEndConsumList ADD COLUMN UpState int;";
                strSql += "update TBEndConsumList set UpState=1;";
            }

            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBConsumList limit 0,1");
            if (!dt.Columns.Contains("UpState"))
            {
                strSql += "ALTER TABLE TBConsumList ADD COLUMN UpState int;";
                strSql += "update TBConsumList set UpState=1;";
            }
            // The RemarkType item with value 2 is the marker. When it is missing, both the value-2
            // and value-3 items are inserted in one go.
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBComboList where ListName='RemarkType' and ItemValue=2");
            if (dt.Rows.Count == 0)
            {
                strSql += "insert into TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort)values('RemarkType','赠送','서비스',2,2);";
                strSql += "insert into TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort)values('RemarkType','呼叫','呼叫',3,3);";
            }
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            if (!dt.Columns.Contains("Xiaoshuwei"))
            {
                // Xiaoshuwei is added once, with 2 as the value for existing config rows.
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN Xiaoshuwei int;";
                strSql += "update TBSystemConfig set Xiaoshuwei=2;";
            }

            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        /// <summary>
        /// Adds two independent columns, each under its own column check, and sends whatever was
        /// collected as one batch.
        /// </summary>
        private void Get1074()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBMenberType");
            if (!dt.Columns.Contains("SMSYN"))//会员级别是否发送短信
            {
                strSql += "ALTER TABLE TBMenberType ADD COLUMN SMSYN int;";
                // Existing member levels get SMSYN '0'.
                strSql += "update TBMenberType set SMSYN='0';";
            }

            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBCheckIn");
            if (!dt.Columns.Contains("InputIDP"))//计算结账用定长的ID
            {
                strSql += "ALTER TABLE TBCheckIn ADD COLUMN InputIDP varchar(12);";
                // InputIDP is filled from each existing row's InputID; the new column is declared
                // varchar(12).
                strSql += "update TBCheckIn set InputIDP=InputID;";
            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        private void Get1071()
        {
            string strSql = "";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        //增加会员统计菜单
        private void Get1070()
        {
            string strSql = "";
            // The full table is read only to inspect its columns; none of the rows are used.
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBMenberType");
            // Only YijiFenxiao is tested. ErjiFenxiao is added in the same block, so the code
            // assumes the two columns always appear together; the same holds for TBMenberInfo
            // below.
            if (!dt.Columns.Contains("YijiFenxiao"))
            {
                strSql += "ALTER TABLE TBMenberType ADD COLUMN YijiFenxiao REAL(18,2);";
                strSql += "update TBMenberType set YijiFenxiao='0';";
                strSql += "ALTER TABLE TBMenberType ADD COLUMN ErjiFenxiao REAL(18,2);";
                strSql += "update TBMenberType set ErjiFenxiao='0';";
            }

            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBMenberInfo");
            if (!dt.Columns.Contains("YijiFenxiao"))
            {
                strSql += "ALTER TABLE TBMenberInfo ADD COLUMN YijiFenxiao REAL(18,2);";
                strSql += "update TBMenberInfo set YijiFenxiao='0';";
                strSql += "ALTER TABLE TBMenberInfo ADD COLUMN ErjiFenxiao REAL(18,2);";
                strSql += "update TBMenberInfo set ErjiFenxiao='0';";
            }

            // An entry already at 031200 shows that the shift below has run, which limits the
            // whole block to one execution.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire = '031200'")) == 0)
            {
                strSql += "update TBProgram set UseYn='1' where MenuTire='070400';";
                // The shift works from the top slot down: 031100→031200, then 031000→031100,
                // 030900→031000 and 030800→030900. Each target has just been vacated, so no two
                // rows share a MenuTire along the way, and the freed 030800 receives the new
                // entry.
                strSql += "update TBProgram set MenuTire='031200' where MenuTire='031100';";
                strSql += "update TBProgram set MenuTire='031100' where MenuTire='031000';";
                strSql += "update TBProgram set MenuTire='031000' where MenuTire='030900';";
                strSql += "update TBProgram set MenuTire='030900' where MenuTire='030800';";
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030800','会员卡综合统计','会员卡综合统计','Menbers.MemberCountM','【&K】','0');";
                // User '0000' is granted 031200, the topmost slot after the shift.
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','031200');";
            }

            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        /// <summary>
        /// 2015-08-17 客户号升级转大写设定
        /// </summary>
        private void Get1060()
        {
            string strSql = "";
            // These upper-casing updates have no guard and run on every call. A shop ID 'a01'
            // becomes 'A01', and values that are already upper case are unchanged.
            strSql += "update TBSystemConfig set shopid=UPPER(shopid),vpnId=UPPER(vpnId);";
            strSql += "update TBMenberInfo set menberid=UPPER(menberid);";
            strSql += "update TBCreditList set orderid=UPPER(orderid);";
            strSql += "update TBCreditCompany set Companyid=UPPER(Companyid);";
            strSql += "update TBCardBusiness set orderid=UPPER(orderid),menberid=UPPER(menberid);";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            // JiezhangQRCode alone guards the four config columns added in this block: isFanDX,
            // ManagerTel and DataDate come with it.
            if (!dt.Columns.Contains("JiezhangQRCode"))
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN JiezhangQRCode integer;";
                strSql += "update TBSystemConfig set JiezhangQRCode='0';";
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN isFanDX integer;";
                strSql += "update TBSystemConfig set isFanDX='0';";
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN ManagerTel varchar(20);";
                strSql += "update TBSystemConfig set ManagerTel='';";
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN DataDate integer;";
                strSql += "update TBSystemConfig set DataDate='0';";
            }

            // An entry at 080500 means the 080400 shift already ran. When it has not, the old
            // 080400 moves up, the SMS entry takes 080400, and '0000' gets 080500.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='080500'")) == 0)
            {
                strSql += "update TBProgram set MenuTire='080500' where MenuTire='080400';";
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080400','短信冲值','短信冲值','Systems.frmSMS','【&M】','0');";
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','080500');";
                // The 070700 retitle sits inside the same guard, so it happens only together with
                // the 080400 shift.
                strSql += "update TBProgram set MenuTitle0='微信支付宝结账管理',MenuTitle1='微信支付宝结账管理' where MenuTire='070700';";
            }

            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBCheckIn");
            // FanDate is added once, and existing check-ins get '1900-01-01'.
            if (!dt.Columns.Contains("FanDate"))
            {
                strSql += "ALTER TABLE TBCheckIn ADD COLUMN FanDate  datetime;";
                strSql += "update TBCheckIn set FanDate='1900-01-01';";
            }

            // Shifts 060500→060600, 060400→060500 and 060300→060400 top-down, as in Get1070. The
            // entry moving to 060400 also gets Keys '【&G】', and the freed 060300 receives the new
            // query entry.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='060600'")) == 0)
            {
                strSql += "update TBProgram set MenuTire='060600' where MenuTire='060500';";
                strSql += "update TBProgram set MenuTire='060500' where MenuTire='060400';";
                strSql += "update TBProgram set MenuTire='060400',Keys='【&G】' where MenuTire='060300';";
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060300','返结账查询','返结账查询','TotalCount.QueryFanM','【-F】','0');";
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','060600');";
            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        private void Get1058()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBTableArea");
            // DeliveryID is added to TBTableArea with '0' for existing areas.
            if (!dt.Columns.Contains("DeliveryID"))
            {
                strSql += "ALTER TABLE TBTableArea ADD COLUMN DeliveryID varchar(4);";
                strSql += "update TBTableArea set DeliveryID='0';";
            }
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            // Each config column below has its own check, so a database that already has some of
            // them receives only the missing ones.
            if (!dt.Columns.Contains("ChuanPrintWidth"))//串菜打印机打印宽度
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN ChuanPrintWidth integer;";
                strSql += "update TBSystemConfig set ChuanPrintWidth='0';";
            }

            if (!dt.Columns.Contains("PrintBeicai"))//备菜打印机
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN PrintBeicai nvarchar(20);";
                strSql += "update TBSystemConfig set PrintBeicai='';";
            }
            //串菜打印机
            if (!dt.Columns.Contains("PrintChuancai"))
            {
                // PrintChuancai is added once, with '0' for existing config rows.
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN PrintChuancai integer;";
                strSql += "update TBSystemConfig set PrintChuancai='0';";
            }

            if (!dt.Columns.Contains("elmShopId"))
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN elmShopId varchar(20);";
                strSql += "update TBSystemConfig set elmShopId='';";
            }
            if (!dt.Columns.Contains("ChainMember"))
            {
                // ChainMember and YajinPrint are handled the same way: each is added if missing
                // and set to '0'.
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN ChainMember integer;";
                strSql += "update TBSystemConfig set ChainMember='0';";
            }

            if (!dt.Columns.Contains("YajinPrint"))
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN YajinPrint integer;";
                strSql += "update TBSystemConfig set YajinPrint='0';";
            }

            // All rows are read here, because the IsDefualt loop needs every MenberTypeID, not
            // only the column list.
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBMenberType");
            if (!dt.Columns.Contains("IsDefualt"))
            {
                strSql += "ALTER TABLE TBMenberType ADD COLUMN IsDefualt integer;";
                // The first row returned gets IsDefualt '1' and the others '0'. For type IDs 1, 2,
                // 3 in returned order, type 1 becomes the default. With an empty table the column
                // is added but nothing is set. The query has no ORDER BY, so "first" is whatever
                // order the read returns.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        strSql += "update TBMenberType set IsDefualt='1' where MenberTypeID='" + dt.Rows[i]["MenberTypeID"].ToString() + "';";
                    }
                    else
                    {
                        strSql += "update TBMenberType set IsDefualt='0' where MenberTypeID='" + dt.Rows[i]["MenberTypeID"].ToString() + "';";
                    }
                }
            }

            // Guarded by slot 040900: shifts 040800..040500 up one, top-down. Entry 050000 then
            // takes the freed 040500 with path StockInfo.Caiwu and UseYn '0'.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='040900'")) == 0)
            {
                strSql += "update TBProgram set MenuTire='040900' where MenuTire='040800';";
                strSql += "update TBProgram set MenuTire='040800' where MenuTire='040700';";
                strSql += "update TBProgram set MenuTire='040700' where MenuTire='040600';";
                strSql += "update TBProgram set MenuTire='040600' where MenuTire='040500';";
                strSql += "update TBProgram set MenuTire='040500',MenuPath='StockInfo.Caiwu',UseYn='0' where MenuTire='050000';";
            }
            // Permission checks are separate from the program checks, so a missing grant for
            // '0000' is still added when the program row already existed.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='040900'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','040900');";
            }

            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='071100'")) == 0)
            {
                // The 071100 program row and its grant are each inserted only when absent, so
                // repeated calls add no duplicates.
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','071100','饿了么管理','饿了么管理','Wang.ElemeM','【&E】','0');";
            }
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='071100'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','071100');";
            }

            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBCaiwu'");
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                // TBCaiwu uses an AUTOINCREMENT ID, so IDs of deleted rows are not reused.
                strSql += "CREATE TABLE 'TBCaiwu' (";
                strSql += "'ID' integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
                strSql += "'Gubum'   integer,";
                strSql += "'Remark'  nvarchar(200),";
                strSql += "'Price'  REAL(18,2),";
                strSql += "'InUser'   nvarchar(20),";
                strSql += "'InDate'  varchar(20)";
                strSql += ");";
            }
            // These updates run on every call without a guard.
            strSql += "update TBProgram set Menutitle0='支付选项设置' where MenuTire='011400';";
            // TBServiceRing is emptied and refilled with exactly two rows each time this step
            // runs, so any other ring entries are removed.
            strSql += "delete from TBServiceRing;";
            strSql += "insert into TBServiceRing (RingName0,RingName1)values('代金券支付','代金券支付');";
            strSql += "insert into TBServiceRing (RingName0,RingName1)values('银行卡支付','银行卡支付');";

            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        private void Get1057()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            // PrintMemPrice and Guanggaoyu each have their own check and start as '0' and '' for
            // existing config rows.
            if (!dt.Columns.Contains("PrintMemPrice"))
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN PrintMemPrice INTEGER;";//会员收银/消费打印优惠价
                strSql += "update TBSystemConfig set PrintMemPrice='0';";
            }

            if (!dt.Columns.Contains("Guanggaoyu"))//广告语
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN Guanggaoyu nvarchar(100);";
                strSql += "update TBSystemConfig set Guanggaoyu='';";
            }

            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBMenuSpeck");
            // The full table is read only for its column list.
            if (!dt.Columns.Contains("WPrice"))//会员价
            {
                strSql += "ALTER TABLE TBMenuSpeck ADD COLUMN WPrice REAL(18,2);";
                // The order of these two updates matters. WPrice first takes the old MPrice, then
                // MPrice is overwritten with SPrice. With SPrice 20 and MPrice 18, the result is
                // WPrice 18 and MPrice 20; in the reverse order both would end as 20.
                strSql += "update TBMenuSpeck set WPrice=MPrice;";
                strSql += "update TBMenuSpeck set MPrice=SPrice;";
            }

            // The 071000 program row and the '0000' grant are checked separately, so each is added
            // only if missing.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='071000'")) == 0)
            {
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','071000','扫码点餐二维码管理','扫码点餐二维码管理','Wang.ScanQR','【&M】','0');";
            }
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='071000'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','071000');";
            }

            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        private void Get1056()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBUserInfo");
            if (!dt.Columns.Contains("OrderInfo"))
            {
                strSql += "ALTER TABLE TBUserInfo ADD COLUMN OrderInfo varchar(20);";
                // Existing users get OrderInfo '1,'.
                strSql += "update TBUserInfo set OrderInfo='1,';";
            }
            strSql += "alter table TBKaoqinList RENAME TO TBKaoqinList_1;";
            strSql += "CREATE TABLE 'TBKaoqinList' (";
            strSql += "'Dates'  char(8),";
            strSql += "'UserID'  char(4),";
            strSql += "'OrderID'  INTEGER,";
            strSql += "'StartTime'  varchar(20),";
            strSql += "'EndTime'  varchar(20),";
            strSql += "'Gubum'  INTEGER,";
            strSql += "'Remark'   nvarchar(100),";
            // The new key adds OrderID, so one user may have several attendance rows on the same
            // date.
            strSql += "PRIMARY KEY ('Dates', 'UserID', 'OrderID'));";
            strSql += "insert into TBKaoqinList(Dates,UserID,OrderID,StartTime,EndTime,Gubum  ,Remark) select Dates,UserID,OrderID,StartTime,EndTime,Gubum ,Remark from TBKaoqinList_1;";
            strSql += "drop table TBKaoqinList_1;";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        private void Get1054()
        {
            string strSql = "";
            DataTable dt;
            // A missing TBMenuSpeck means the per-spec conversion has not run. Everything inside
            // this block therefore happens once per database.
            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBMenuSpeck'");

            if (o == null || o is DBNull || o.ToString() == "0")
            {
                //--1、创建口味规格表
                strSql += "CREATE TABLE 'TBMenuSpeck' (";
                // Specs are keyed by (MenuID, SpeckID). The seeding loop below gives each existing
                // item exactly one spec.
                strSql += "'MenuID'   integer,";
                strSql += "'SpeckID'   integer,";
                strSql += "'SpeckName'  nvarchar(20),";
                strSql += "'SPrice'  REAL(18,2),";
                strSql += "'CPrice'  REAL(18,2),";
                strSql += "'MPrice'  REAL(18,2),";
                strSql += "'Stock'  REAL(18,2),";
                strSql += "PRIMARY KEY ('MenuID' ASC, 'SpeckID' ASC)";
                strSql += ");";
                // Prices and stock are read from TBMenuList now, before this batch removes those
                // columns from it, and are copied into the spec rows.
                dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select MenuID,SPrice,CPrice,MPrice,Stock from TBMenuList");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each menu item gets a single spec with ID 1; MPrice is taken from the
                    // item's own MPrice.
                    strSql += "insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock)values('" + dt.Rows[i]["MenuID"].ToString() + "','1','','" + dt.Rows[i]["SPrice"].ToString() + "','" + dt.Rows[i]["CPrice"].ToString() + "','" + dt.Rows[i]["MPrice"].ToString() + "','" + dt.Rows[i]["Stock"].ToString() + "');";
                }
                //2、物理表TBMenuList中修改菜品ID为数字，去除口味规格字段
                strSql += "alter table TBMenuList RENAME TO TBMenuList_1;";
                // Compared with Get1031's layout, the rebuilt TBMenuList drops SPrice, CPrice,
                // MPrice, Discount and Stock. From here on, prices and stock live only in
                // TBMenuSpeck.
                strSql += "CREATE TABLE 'TBMenuList' (";
                strSql += "'MenuID'  INTEGER NOT NULL,";
                strSql += "'MenuName0'  TEXT(30),";
                strSql += "'MenuName1'  TEXT(30),";
                strSql += "'QueryID'  TEXT(20),";
                strSql += "'MenuImage'  BLOB,";
                strSql += "'ClassID'  INTEGER,";
                strSql += "'UnitID'  INTEGER,";
                strSql += "'Rate'  REAL(18,2),";
                strSql += "'OrderID'  INTEGER,";
                strSql += "'RemarkName0'  TEXT(200),";
                strSql += "'RemarkName1'  TEXT(200),";
                strSql += "'IsSale'  INTEGER,";
                strSql += "'PlaceID'  TEXT(20),";
                strSql += "'IsCompo'  INTEGER,";
                strSql += "'IsStock'  INTEGER,";
                strSql += "'AlarmStock'  REAL(18,2),";
                strSql += "'IsDiscount'  INTEGER,";
                strSql += "'IsStop'  INTEGER,";
                strSql += "'IsSeason'  INTEGER,";
                strSql += "'IsService'  INTEGER,";
                strSql += "'IsMCount'  INTEGER,";
                strSql += "'IsShowClient'  INTEGER,";
                strSql += "'UseYn'  INTEGER,";
                strSql += "'IsHotMenu'  INTEGER,";
                strSql += "'Time1'  INTEGER,";
                strSql += "'Time2'  INTEGER,";
                strSql += "PRIMARY KEY ('MenuID')";
                strSql += ");";
                // Both sides name their columns, so column order does not matter. Time1 and Time2
                // must already exist in the old table; Get1052 adds them earlier in the chain.
                strSql += "insert into TBMenuList(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID  ,UnitID ,Rate,OrderID  ,RemarkName0,RemarkName1,IsSale  ,PlaceID,IsCompo  ,IsStock  ,AlarmStock,IsDiscount,IsStop ,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2) select MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID  ,UnitID ,Rate,OrderID  ,RemarkName0,RemarkName1,IsSale  ,PlaceID,IsCompo  ,IsStock  ,AlarmStock,IsDiscount,IsStop ,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2 from TBMenuList_1;";
                strSql += "drop table TBMenuList_1;";

                //3、结帐纪录表增加菜品名字段
                dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBConsumList");
                // Only TBConsumList is tested; TBEndConsumList receives MenuName in the same
                // block.
                if (!dt.Columns.Contains("MenuName"))
                {
                    strSql += "ALTER TABLE TBConsumList ADD COLUMN MenuName TEXT(30);";
                    strSql += "ALTER TABLE TBEndConsumList ADD COLUMN MenuName TEXT(30);";
                    // These name lookups run after the TBMenuList rebuild in the batch, which
                    // keeps MenuName0. They also run before the '1' suffix is appended below, so
                    // the lookups still compare plain menu IDs. Rows with no matching item get
                    // NULL.
                    strSql += "update TBConsumList set MenuName=(select MenuName0 from TBMenuList where MenuID=TBConsumList.MenuID);";
                    strSql += "update TBEndConsumList set MenuName=(select MenuName0 from TBMenuList where MenuID=TBEndConsumList.MenuID);";
                }
                //4、更新相应编号的物理表，菜品编码后自动增加口味规格的索引号
                strSql += "update TBMenuGoods set MenuID = MenuID || '1';";
                // Each referencing table gets '1' appended to its menu IDs, so stored ID 12
                // becomes '121'. That is the menu ID plus spec 1, matching A.MenuID || B.SpeckID
                // in ViewMenuList.
                strSql += "update TBMenuCompose set SubMenuID = SubMenuID || '1';";
                strSql += "update TBManifestList set MenuID = MenuID || '1';";
                strSql += "update TBConsumList set MenuID = MenuID || '1';";
                strSql += "update TBEndConsumList set MenuID = MenuID || '1';";
                strSql += "update TBBookingList set MenuID = MenuID || '1';";
            }

            // This update has no guard, so 011100 is switched on by every call. Get1076 later sets
            // it back to UseYn '0' under a new title.
            strSql += "update TBProgram set useYn='1' where MenuTire='011100';";//开启原材料功能

            //5、更新菜品规格视图
            o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='view' and name='ViewMenuList'");
            // The view is created only if absent; an existing view is left as it is. Get1076 later
            // replaces it with a wider definition.
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                strSql += "CREATE VIEW ViewMenuList AS ";
                // MenuID and MenuName0 are built per spec, for example item 12 'Tea' with spec 1
                // 'L' gives '121' and 'Tea L'; prices and stock come from the spec row.
                strSql += "SELECT A.MenuID || B.SpeckID MenuID, A.MenuName0 || ' ' || B.SpeckName MenuName0,A.MenuName1,A.QueryID,A.MenuImage,A.ClassID,A.UnitID,A.Rate,A.OrderID,A.RemarkName0,A.RemarkName1,A.IsSale,A.PlaceID,A.IsCompo,A.IsCompo,A.IsStock,A.AlarmStock,A.IsDiscount,A.IsStop,A.IsSeason,A.IsService,A.IsMCount,A.IsShowClient,A.UseYn,A.IsHotMenu,A.Time1,A.Time2,B.SPrice,B.CPrice,B.MPrice,B.Stock ";
                strSql += "FROM TBMenuList A CROSS JOIN TBMenuSpeck B on A.MenuID=B.MenuID order by A.ClassID,A.OrderID,A.MenuID,B.SpeckID;";
            }

            //6、结帐表增加外卖相关统计信息
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBEndWork");
            // WeiJie guards all twelve TBEndWork columns in this block, and every one of them
            // starts at 0 for existing rows.
            if (!dt.Columns.Contains("WeiJie"))
            {
                strSql += "ALTER TABLE TBEndWork ADD COLUMN WeiJie REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN Zhengchang REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN Yuding REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN Dianhua REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN MswWX REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN MswXJ REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN MeituanWX REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN MeituanXJ REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN BaiduWX REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN BaiduXJ REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN ElemeWX REAL(18,2);";
                strSql += "ALTER TABLE TBEndWork ADD COLUMN ElemeXJ REAL(18,2);";
                strSql += "update TBEndWork set WeiJie=0,Zhengchang=0,Yuding=0,Dianhua=0,MswWX=0,MswXJ=0,MeituanWX=0,MeituanXJ=0,BaiduWX=0,BaiduXJ=0,ElemeWX=0,ElemeXJ=0;";
            }

            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        //2015-6-7版
        private void Get1053()
        {
            string strSql = "";
            // These three updates run on every call. After the first run, no rows remain at 011200
            // or 011300, so the two moves change nothing.
            strSql += "update TBProgram set useYn='0' where MenuTire='020000';";
            strSql += "update TBProgram set MenuTire='020100',MenuPath='Kaoqin.UserM' where MenuTire='011200';";
            strSql += "update TBProgram set MenuTire='020200',MenuPath='Kaoqin.OrderM' where MenuTire='011300';";
            // The 020300 and 020400 program rows and their '0000' grants are each inserted only
            // when absent.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire = '020300'")) == 0)
            {
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','020300','考勤管理','考勤管理','Kaoqin.Kaoqin','【&K】','0');";
            }
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire = '020400'")) == 0)
            {
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','020400','考勤查询','考勤查询','Kaoqin.Query','【&Q】','0');";
            }
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='020300'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','020300');";
            }
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='020400'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','020400');";
            }
            // Permission rows follow the moved program entries. trim() lets padded values such as
            // '011200 ' match as well.
            strSql += "update TBUserPower set MenuTire='020100' where trim(MenuTire)='011200';";
            strSql += "update TBUserPower set MenuTire='020200' where trim(MenuTire)='011300';";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBUserInfo");
            // OrderID is added once, and existing users get '1'.
            if (!dt.Columns.Contains("OrderID"))
            {
                strSql += "ALTER TABLE TBUserInfo ADD COLUMN OrderID int;";
                strSql += "update TBUserInfo set OrderID='1';";
            }

            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBKaoqinList'");
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                // TBKaoqinList is created here with the key (Dates, UserID); Get1056 later widens
                // the key to include OrderID.
                strSql += "CREATE TABLE 'TBKaoqinList' (";
                strSql += "'Dates'   char(8)  NOT NULL,";
                strSql += "'UserID'   char(4)  NOT NULL,";
                strSql += "'OrderID'  integer,";
                strSql += "'StartTime'  varchar(20),";
                strSql += "'EndTime'  varchar(20),";
                strSql += "'Gubum'  integer,";
                strSql += "'Remark'   nvarchar(100),";
                strSql += "PRIMARY KEY ('Dates' ASC, 'UserID' ASC)";
                strSql += ");";
            }

            o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBKaoqinTmp'");
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                // TBKaoqinTmp stores raw user and time pairs under an autoincrement id.
                strSql += "CREATE TABLE 'TBKaoqinTmp' (";
                strSql += "'id'   integer PRIMARY KEY autoincrement,";
                strSql += "'user_id'   char(4)  NOT NULL,";
                strSql += "'io_time'   varchar(20)";
                strSql += ");";
            }

            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            // Kaoqin and TagFont each have their own check and start as '0' for existing config
            // rows.
            if (!dt.Columns.Contains("Kaoqin"))
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN Kaoqin int;";
                strSql += "update TBSystemConfig set Kaoqin='0';";
            }

            if (!dt.Columns.Contains("TagFont"))//标签文字大小
            {
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN TagFont int;";
                strSql += "update TBSystemConfig set TagFont='0';";
            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }

        }

        //2015-6-7版
        private void Get1052()
        {
            string strSql = "";
            // The 070900 program row and its grant are checked and inserted independently.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='070900'")) == 0)
            {
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070900','美团管理','美团管理','Wang.Meituan','【&M】','0');";
            }
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='070900'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','070900');";
            }

            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            if (!dt.Columns.Contains("PrintBarcode"))//标签类型0文本 1条码 2 二维码
            {
                // PrintBarcode is added once, with '0' for existing config rows.
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN PrintBarcode int;";
                strSql += "update TBSystemConfig set PrintBarcode='0';";
            }
            //菜品表增加时间提醒字段
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBMenuList");
            // Only Time1 is tested; Time2 is added alongside it.
            if (!dt.Columns.Contains("Time1"))
            {
                strSql += "ALTER TABLE TBMenuList ADD COLUMN Time1 int;";
                strSql += "ALTER TABLE TBMenuList ADD COLUMN Time2 int;";
                strSql += "update TBMenuList set Time1='0',Time2='0';";
            }
            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBMenuTime'");
            //制作时间记录表
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                // TBMenuTime is created only when absent and uses an autoincrement id.
                strSql += "CREATE TABLE 'TBMenuTime' (";
                strSql += "'id'   integer PRIMARY KEY autoincrement,";
                strSql += "'TableID'  Varchar(20),";
                strSql += "'MenuName'  nvarchar(30),";
                strSql += "'Counts'  numeric,";
                strSql += "'TimeXia'  datetime,";
                strSql += "'TimeHua'  datetime";
                strSql += ");";
                // Whenever TBMenuTime is created, Time1 and Time2 are reset to 0 for every item,
                // even if the columns existed before this step.
                strSql += "update TBMenuList set Time1='0',Time2='0';";
            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }

        }

        //2015-5-28版
        private void Get1051()
        {
            string strSql = "";
            // The 070700 title is set on every call. Get1060 and Get1044 write other titles for
            // the same entry.
            strSql += "update TBProgram set MenuTitle0='微信支付申请',MenuTitle1='微信支付申请' where MenuTire='070700';";
            // Only the grant is added here; Get1049 creates the 080400 program entry earlier in
            // the chain.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='080400'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','080400');";
            }

            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBPosUser'");
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                // TBPosUser is keyed by pid.
                strSql += "CREATE TABLE 'TBPosUser' (";
                strSql += "'pid'  Varchar(10) PRIMARY KEY NOT NULL,";
                strSql += "'uid'  Varchar(10),";
                strSql += "'unm'  Nvarchar(20)";
                strSql += ");";

            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }

        }

        //2015-4-15版
        private void Get1050()
        {
            string strSql = "";
            // TBAD is created by Get1049, which runs before this step in every chain that reaches
            // it.
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBAD");
            if (!dt.Columns.Contains("flg"))
            {
                strSql += "ALTER TABLE TBAD ADD COLUMN flg NUMERIC;";
                strSql += "update TBAD set flg='0';";
            }
            // The 070000 retitle and the 080200 switch-off below run on every call.
            strSql += "update TBProgram set MenuTitle0='云端管理', MenuTitle1='云端管理' where  MenuTire='070000';";
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='070800'")) == 0)
            {
                // The 070800 program row and its grant are each inserted only when absent.
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070800','连锁店管理','连锁店管理','Wang.Chain','【&L】','0');";
            }
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBUserPower where UserID = '0000' and MenuTire='070800'")) == 0)
            {
                strSql += "insert into TBUserPower (UserID,MenuTire)values('0000','070800');";
            }
            strSql += "update TBProgram set useyn='0' where  MenuTire='080200';";
            //会员表加入三个折扣信息
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBMenberInfo where MenberID='' ");
            // The probe filters on an empty MenberID because only the returned column list is
            // used.
            if (!dt.Columns.Contains("IsPoint"))
            {
                strSql += "ALTER TABLE TBMenberInfo ADD COLUMN IsPoint  REAL(18,2);";
                strSql += "ALTER TABLE TBMenberInfo ADD COLUMN IsDiscount integer;";
                strSql += "ALTER TABLE TBMenberInfo ADD COLUMN IsDeposit integer;";
                // Each member copies the three values from its own member type through correlated
                // subqueries. Members whose type ID matches no type get NULL.
                strSql += "update TBMenberInfo set IsPoint=(select IsPoint from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID),IsDiscount=(select IsDiscount from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID),IsDeposit=(select IsDeposit from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID);";
            }
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            if (!dt.Columns.Contains("ChengPort"))
            {
                // ChengPort is added once, with '0' for existing config rows.
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN ChengPort int;";
                strSql += "update TBSystemConfig set ChengPort='0';";
            }
            // This rebuild runs on every call. The new DiscountID is a plain integer primary key
            // without AUTOINCREMENT. The select * copy maps by position, so the old table must
            // have the same seventeen columns in the same order, as laid out by Get1031.
            strSql += "alter table TBDiscountType RENAME TO TBDiscountType_1;";
            strSql += "CREATE TABLE 'TBDiscountType' (";
            strSql += "'DiscountID'  integer PRIMARY KEY NOT NULL,";
            strSql += "'DiscountName0'  nvarchar(30) COLLATE NOCASE ,";
            strSql += "'DiscountName1'  nvarchar(30) COLLATE NOCASE ,";
            strSql += "'DiscountValue'  numeric,";
            strSql += "'DiscountFlag'  integer,";
            strSql += "'Monday'  INTEGER,";
            strSql += "'Tuesday'  INTEGER,";
            strSql += "'Wednesday'  INTEGER,";
            strSql += "'Thursday'  INTEGER,";
            strSql += "'Friday'  INTEGER,";
            strSql += "'Saturday'  INTEGER,";
            strSql += "'Sunday'  INTEGER,";
            strSql += "'StrDate'  char(4) COLLATE NOCASE ,";
            strSql += "'EndDate'  char(4) COLLATE NOCASE ,";
            strSql += "'OrderID'  integer,";
            strSql += "'IsDefault'  INTEGER,";
            strSql += "'UseYn'  integer";
            strSql += ");";

            strSql += "insert into TBDiscountType(DiscountID,DiscountName0,DiscountName1,DiscountValue,DiscountFlag  ,Monday  ,Tuesday  ,Wednesday  ,Thursday  ,Friday  ,Saturday  ,Sunday  ,StrDate,EndDate,OrderID ,IsDefault ,UseYn) select * from TBDiscountType_1;";
            strSql += "drop table TBDiscountType_1;";
            // The discount rows are read before the batch runs. The rebuild keeps every ID, so the
            // row positions used below still line up with the table.
            dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBDiscountType");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Plans are renumbered to match their position. For IDs 1, 3, 4: row 1 remaps 3→2
                // in both the members and the plans, then row 2 remaps 4→3, and row 0 keeps ID 1.
                // When IDs ascend, each remap targets an ID already vacated.
                if (Convert.ToInt32(dt.Rows[i]["DiscountID"]) != i + 1)
                {
                    strSql += "update TBMenberInfo set IsDiscount=" + Convert.ToInt32(i + 1) + " where IsDiscount=" + dt.Rows[i]["DiscountID"].ToString() + ";";
                    strSql += "update TBDiscountType set DiscountID=" + Convert.ToInt32(i + 1) + " where DiscountID=" + dt.Rows[i]["DiscountID"].ToString() + ";";
                }
            }
            // The table is padded to nine plans. With 3 rows, IDs 4 through 9 are inserted as
            // default plans. Since renumbering left IDs 1..count, no ID collides, and with nine or
            // more rows nothing is added.
            for (int i = dt.Rows.Count + 1; i < 10; i++)
            {
                // Each default plan has DiscountValue 1, all weekday flags 0, dates '0000',
                // OrderID 1 and IsDefault and UseYn 0.
                strSql += "insert into TBDiscountType(DiscountID,DiscountName0,DiscountName1,DiscountValue,DiscountFlag  ,Monday  ,Tuesday  ,Wednesday  ,Thursday  ,Friday  ,Saturday  ,Sunday  ,StrDate,EndDate,OrderID ,IsDefault ,UseYn)values(" + i + ",'打折方案" + i + "','打折方案" + i + "',1,0,0,0,0,0,0,0,0,'0000','0000',1,0,0);";
            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        //2015-3-27版
        private void Get1049()
        {
            string strSql = "";
            // An entry at 080400 means this shift already ran. Otherwise 080300 moves up and the
            // display-advertising entry takes 080300.
            if (Convert.ToInt32(SqlHelperUp.ExecuteScalar(CommandType.Text, "select count(*) from TBProgram where MenuTire='080400'")) == 0)
            {
                strSql += "update TBProgram set MenuTire='080400' where  MenuTire='080300';";
                strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080300','客显广告管理','客显广告管理','Systems.ADM','【&A】','0');";
            }

            //客显过来的广告表
            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBAD'");
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                // TBAD stores each advertisement as a BLOB under an autoincrement id.
                strSql += "CREATE TABLE 'TBAD' (";
                strSql += "'id'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
                strSql += "'nm'  BLOB";
                strSql += ");";
            }
            // 080200 is switched off again. Get1050, Get1048, Get1047 and Get1044 issue the same
            // update.
            strSql += "update TBProgram set useyn='0' where  MenuTire='080200';";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        //2015-3-26版
        private void Get1048()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBCheckIn");
            // Deposit is added once, with '0' for existing check-ins.
            if (!dt.Columns.Contains("Deposit"))
            {
                strSql += "ALTER TABLE TBCheckIn ADD COLUMN Deposit NUMERIC;";
                strSql += "update TBCheckIn set Deposit='0';";
            }
            strSql += "update TBProgram set useyn='0' where  MenuTire='080200';";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        //2015-3-26版
        private void Get1047()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            // qianxiang is added once with '0'. The 080200 update below runs regardless of the
            // check.
            if (!dt.Columns.Contains("qianxiang"))
            {
                strSql = "ALTER TABLE TBSystemConfig ADD COLUMN qianxiang int;";
                strSql += "update TBSystemConfig set qianxiang='0';";
            }
            strSql += "update TBProgram set useyn='0' where  MenuTire='080200';";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        //2015-2-2
        private void Get1044()
        {
            // The JZFS item text is replaced with a '|'-separated list of settlement labels, one
            // label per segment.
            string strSql = "update TBComboList set itemtext0='消费总额|实收现金|代金券|会员卡| 银行卡|挂账金额|优惠金额|免单金额|微信金额' where listname='JZFS';";
            strSql += "update TBProgram set MenuTitle0='微信转帐申请',MenuPath='Wang.WeixinPay' where MenuTire='070700';update TBSystemConfig set SysVersion='1.0.4.4';";
            strSql += "update TBProgram set useyn='0' where  MenuTire='080200';";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        //2015-1-29
        private void Get1042()
        {
            // Only the 070400 entry changes: both titles, the path and the shortcut keys.
            string strSql = "update TBProgram set MenuTitle0='微信管理员注册',MenuTitle1='웨쳇관리자설정',MenuPath='Wang.Weixin',keys='【&W】' where MenuTire='070400';";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        //2015-1-13版
        private void Get1041()
        {
            // The 080200 entry is retitled and repointed to Systems.frmPassword; later steps keep
            // switching it off.
            string strSql = "update TBProgram set MenuTitle0='密码管理',MenuTitle1='비빌번호수정',MenuPath='Systems.frmPassword',keys='【&P】' where MenuTire='080200';";
            //pos订单表
            object o = SqlHelperUp.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBWaimaiList'");
            // TBWaimaiList is created only when absent. Its guid key uses NOCASE, so guids that
            // differ only in letter case collide.
            if (o == null || o is DBNull || o.ToString() == "0")
            {
                strSql += "CREATE TABLE 'TBWaimaiList' (";
                strSql += "'guid'  Varchar(50) NOT NULL COLLATE NOCASE ,";
                strSql += "'InputID'  char(12) NOT NULL,";
                strSql += "'Tel'  Varchar(50),";
                strSql += "'Adds'  Nvarchar(100),";
                strSql += "'states' integer,";
                strSql += "'memos'   Nvarchar(200),";
                strSql += "'paotuiNM' Nvarchar(20),";
                strSql += "'paotuiTel' Varchar(50),";
                strSql += "'openID'   Varchar(50),";
                strSql += "'inDate'   datetime,";
                strSql += "'uDate' datetime,";
                strSql += "PRIMARY KEY ('guid' ASC)";
                strSql += ");";
            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        //2015-1-09版
        private void Get1032()
        {
            string strSql = "";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }
        //2015-1-08版
        private void Get1031()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            if (!dt.Columns.Contains("kexian"))
            {
                // kexian is added before the TBSystemConfig rebuild in this same batch. That
                // rebuild copies with select * and expects kexian as the old table's last column.
                strSql = "ALTER TABLE TBSystemConfig ADD COLUMN kexian int;";
            }
            //结账表
            strSql += "alter table TBConsumList RENAME TO TBConsumList_1;";
            // Every rebuild in this step runs on each call and follows the same sequence: rename,
            // create the new layout, copy with select *, drop the old table. Because select * maps
            // by position, each old table must have exactly the new columns in the same order, or
            // the insert is rejected.
            strSql += "CREATE TABLE 'TBConsumList' (";
            strSql += "'InputID'  char(12) NOT NULL COLLATE NOCASE ,";
            strSql += "'OrderNo'  integer NOT NULL,";
            strSql += "'MenuID'  integer,";
            strSql += "'SPrice'  numeric,";
            strSql += "'CPrice'  numeric,";
            strSql += "'MPrice'  numeric,";
            strSql += "'Rate'  numeric,";
            strSql += "'BuyTime'  datetime,";
            strSql += "'BuyFlag'  integer,";
            strSql += "'TargetID'  char(12) COLLATE NOCASE ,";
            strSql += "'BuyType'  integer,";
            strSql += "'Counts'  numeric,";
            strSql += "'CountFlag'  integer,";
            strSql += "'States'  integer,";
            strSql += "'InUser'  char(4) COLLATE NOCASE ,";
            strSql += "'TerminalID'  integer,";
            strSql += "'Memos'  nvarchar(200) COLLATE NOCASE ,";
            strSql += "'PlaceID'  char(2) COLLATE NOCASE ,";
            strSql += "'MenuType'  INTEGER,";
            strSql += "'UnitID'  integer,";
            strSql += "'ClassID'  integer,";
            strSql += "PRIMARY KEY ('InputID' ASC, 'OrderNo' ASC)";
            strSql += ");";
            strSql += "insert into TBConsumList(InputID,OrderNo,MenuID,SPrice,CPrice ,MPrice ,Rate ,BuyTime ,BuyFlag ,TargetID ,BuyType ,Counts ,CountFlag ,States ,InUser,TerminalID ,Memos,PlaceID ,MenuType,UnitID ,ClassID) select * from TBConsumList_1;";
            strSql += "drop table TBConsumList_1;";

            //菜品表
            strSql += "alter table TBMenuList RENAME TO TBMenuList_1;";
            // At this point TBMenuList still holds prices, Discount and Stock; Get1054 later moves
            // prices and stock into TBMenuSpeck.
            strSql += "CREATE TABLE 'TBMenuList' (";
            strSql += "'MenuID'  INTEGER NOT NULL,";
            strSql += "'MenuName0'  TEXT(30),";
            strSql += "'MenuName1'  TEXT(30),";
            strSql += "'QueryID'  TEXT(20),";
            strSql += "'MenuImage'  BLOB,";
            strSql += "'ClassID'  INTEGER,";
            strSql += "'UnitID'  INTEGER,";
            strSql += "'SPrice'  REAL(18,2),";
            strSql += "'CPrice'  REAL(18,2),";
            strSql += "'MPrice'  REAL(18,2),";
            strSql += "'Discount'  INTEGER,";
            strSql += "'Rate'  REAL(18,2),";
            strSql += "'OrderID'  INTEGER,";
            strSql += "'RemarkName0'  TEXT(200),";
            strSql += "'RemarkName1'  TEXT(200),";
            strSql += "'IsSale'  INTEGER,";
            strSql += "'PlaceID'  TEXT(20),";
            strSql += "'IsCompo'  INTEGER,";
            strSql += "'IsStock'  INTEGER,";
            strSql += "'AlarmStock'  REAL(18,2),";
            strSql += "'IsDiscount'  INTEGER,";
            strSql += "'IsStop'  INTEGER,";
            strSql += "'IsSeason'  INTEGER,";
            strSql += "'IsService'  INTEGER,";
            strSql += "'IsMCount'  INTEGER,";
            strSql += "'IsShowClient'  INTEGER,";
            strSql += "'UseYn'  INTEGER,";
            strSql += "'Stock'  REAL(18,2),";
            strSql += "'IsHotMenu'  INTEGER,";
            strSql += "PRIMARY KEY ('MenuID')";
            strSql += ");";
            strSql += "insert into TBMenuList(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID  ,UnitID  ,SPrice,CPrice,MPrice,Discount ,Rate,OrderID  ,RemarkName0,RemarkName1,IsSale  ,PlaceID,IsCompo  ,IsStock  ,AlarmStock,IsDiscount,IsStop ,IsSeason,IsService,IsMCount,IsShowClient,UseYn,Stock,IsHotMenu) select * from TBMenuList_1;";
            strSql += "drop table TBMenuList_1;";

            //打折方案表
            strSql += "alter table TBDiscountType RENAME TO TBDiscountType_1;";
            strSql += "CREATE TABLE 'TBDiscountType' (";
            // DiscountID is AUTOINCREMENT in this layout; Get1050 later rebuilds the table as a
            // plain integer key and renumbers the plans.
            strSql += "'DiscountID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
            strSql += "'DiscountName0'  nvarchar(30) COLLATE NOCASE ,";
            strSql += "'DiscountName1'  nvarchar(30) COLLATE NOCASE ,";
            strSql += "'DiscountValue'  numeric,";
            strSql += "'DiscountFlag'  integer,";
            strSql += "'Monday'  INTEGER,";
            strSql += "'Tuesday'  INTEGER,";
            strSql += "'Wednesday'  INTEGER,";
            strSql += "'Thursday'  INTEGER,";
            strSql += "'Friday'  INTEGER,";
            strSql += "'Saturday'  INTEGER,";
            strSql += "'Sunday'  INTEGER,";
            strSql += "'StrDate'  char(4) COLLATE NOCASE ,";
            strSql += "'EndDate'  char(4) COLLATE NOCASE ,";
            strSql += "'OrderID'  integer,";
            strSql += "'IsDefault'  INTEGER,";//默认
            strSql += "'UseYn'  integer";
            strSql += ");";
            strSql += "insert into TBDiscountType(DiscountID,DiscountName0,DiscountName1,DiscountValue,DiscountFlag  ,Monday  ,Tuesday  ,Wednesday  ,Thursday  ,Friday  ,Saturday  ,Sunday  ,StrDate,EndDate,OrderID ,IsDefault ,UseYn) select * from TBDiscountType_1;";
            strSql += "drop table TBDiscountType_1;";

            //会员级别表
            strSql += "alter table TBMenberType RENAME TO TBMenberType_1;";
            strSql += "CREATE TABLE 'TBMenberType' (";
            // The member-level table keeps its seven columns in order, with an autoincrement
            // MenberTypeID.
            strSql += "'MenberTypeID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
            strSql += "'MenberTypeName0'  nvarchar(20) COLLATE NOCASE ,";
            strSql += "'MenberTypeName1'  nvarchar(20) COLLATE NOCASE ,";
            strSql += "'IsPoint'  numeric,";
            strSql += "'DefaultPoint'  numeric,";
            strSql += "'IsDiscount'  integer,";
            strSql += "'IsDeposit'  INTEGER";
            strSql += ");";
            strSql += "insert into TBMenberType(MenberTypeID,MenberTypeName0,MenberTypeName1,IsPoint,DefaultPoint,IsDiscount,IsDeposit) select * from TBMenberType_1;";
            strSql += "drop table TBMenberType_1;";
            //系统参数表
            strSql += "alter table TBSystemConfig RENAME TO TBSystemConfig_1;";
            // The rebuilt config layout ends with SysVersion, BaseVersion, MemverVersion and
            // kexian. Get1030 and the kexian ALTER above must therefore have run first for the
            // copy to line up.
            strSql += "CREATE TABLE 'TBSystemConfig' (";
            strSql += "'ShopID'\tchar(3) COLLATE NOCASE,";
            strSql += "'ShopName'\tnvarchar(20) COLLATE NOCASE,";
            strSql += "'Phone'\tvarchar(20) COLLATE NOCASE,";
            strSql += "'Address'\tnvarchar(50) COLLATE NOCASE,";
            strSql += "'IsChain'\tinteger,";
            strSql += "'ServerIP'\tvarchar(20) COLLATE NOCASE,";
            strSql += "'VpnID'\tvarchar(20) COLLATE NOCASE,";
            strSql += "'VpnPW'\tvarchar(20) COLLATE NOCASE,";
            strSql += "'IsPoint'\tinteger,";
            strSql += "'IsCoupon'\tinteger,";
            strSql += "'IsPointSettle'\tinteger,";
            strSql += "'WriteCardID'\tinteger,";
            strSql += "'IsRounding'\tinteger,";
            strSql += "'CounterPrintWidth'\tinteger,";
            strSql += "'CookPrintWidth'\tinteger,";
            strSql += "'PrintPage0'\tinteger,";
            strSql += "'PrintBack'\tinteger,";
            strSql += "'PrintPage1'\tinteger,";
            strSql += "'PrintType1'\tinteger,";
            strSql += "'IsPrintSend'\tinteger,";
            strSql += "'PrintType2'\tinteger,";
            strSql += "'IsUsePos'\tinteger,";
            strSql += "'IsUseTouch'\tinteger,";
            strSql += "'LoginImage'\tBLOB,";
            strSql += "'MenuImage'\tBLOB,";
            strSql += "'SysImage'\tBLOB,";
            strSql += "'IsDirectly'\tinteger,";
            strSql += "'PrintNumType'\tinteger,";
            strSql += "'StockSale'\tinteger,";
            strSql += "'PrintCook'\tinteger,";
            strSql += "'PrintTag'\tinteger, ";
            strSql += "'SysVersion' Varchar(20), ";
            strSql += "'BaseVersion' Varchar(20), ";
            strSql += "'MemverVersion' Varchar(20), ";
            strSql += "'kexian' int);";//客显
            strSql += "insert into TBSystemConfig(ShopID,\tShopName,Phone,Address,IsChain,ServerIP,VpnID,VpnPW,IsPoint,IsCoupon,IsPointSettle,WriteCardID,IsRounding,CounterPrintWidth,CookPrintWidth,PrintPage0,PrintBack,PrintPage1,PrintType1,IsPrintSend,PrintType2,IsUsePos,IsUseTouch,LoginImage,MenuImage,SysImage,IsDirectly,PrintNumType,StockSale,PrintCook,PrintTag, SysVersion, BaseVersion, MemverVersion, kexian) select * from TBSystemConfig_1;";
            strSql += "drop table TBSystemConfig_1;";

            //结账表
            strSql += "alter table TBEndConsumList RENAME TO TBEndConsumList_1;";
            strSql += "CREATE TABLE 'TBEndConsumList' (";
            strSql += "'InputID'  char(12) NOT NULL COLLATE NOCASE ,";
            strSql += "'OrderNo'  integer NOT NULL,";
            strSql += "'MenuID'  integer,";
            strSql += "'SPrice'  numeric,";
            strSql += "'ZPrice'  numeric,";//折后价
            strSql += "'CPrice'  numeric,";
            strSql += "'MPrice'  numeric,";
            strSql += "'Rate'  numeric,";
            strSql += "'BuyTime'  datetime,";
            strSql += "'BuyFlag'  integer,";
            strSql += "'TargetID'  char(12) COLLATE NOCASE ,";
            strSql += "'BuyType'  integer,";
            strSql += "'Counts'  numeric,";
            strSql += "'CountFlag'  integer,";
            strSql += "'InUser'  char(4) COLLATE NOCASE ,";
            strSql += "'TerminalID'  integer,";
            strSql += "'Memos'  nvarchar(200) COLLATE NOCASE ,";
            strSql += "'PlaceID'  char(2) COLLATE NOCASE ,";
            strSql += "'MenuType'  INTEGER,"; //口味种类
            strSql += "'UnitID'  integer,";
            strSql += "'ClassID'  integer,";
            strSql += "'SettleType'  integer,";//结账方式
            strSql += "PRIMARY KEY ('InputID' ASC, 'OrderNo' ASC)";
            strSql += ");";
            strSql += "insert into TBEndConsumList(InputID,OrderNo,MenuID ,SPrice ,ZPrice ,CPrice ,MPrice ,Rate ,BuyTime ,BuyFlag ,TargetID,BuyType ,Counts ,CountFlag ,InUser ,TerminalID ,Memos,PlaceID,MenuType ,UnitID ,ClassID ,SettleType) select * from TBEndConsumList_1;";
            strSql += "drop table TBEndConsumList_1;";

            //地点表
            strSql += "alter table TBPlace RENAME TO TBPlace_1;";
            // TBPlace is rebuilt the same way. The copy expects exactly PlaceID through OrderID in
            // this order.
            strSql += "CREATE TABLE 'TBPlace' (";
            strSql += "'PlaceID'  char(2) NOT NULL COLLATE NOCASE ,";
            strSql += "'PlaceName0'  nvarchar(20) COLLATE NOCASE ,";
            strSql += "'PlaceName1'  nvarchar(20) COLLATE NOCASE ,";
            strSql += "'IsFront'  INTEGER,";       //前台显示
            strSql += "'IsStock'  INTEGER,";       //仓库管理单位
            strSql += "'IsConsume'  INTEGER,";     //成本结转
            strSql += "'Print0'  nvarchar(100) COLLATE NOCASE ,";//分类打印机名称
            strSql += "'DeliveryID'  varchar(4) COLLATE NOCASE ,";//外卖单号类别 自动生成：对应TBDelivery
            strSql += "'OrderID'  integer,";
            strSql += "PRIMARY KEY ('PlaceID' ASC)";
            strSql += ");";
            strSql += "insert into TBPlace(PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) select * from TBPlace_1;";
            strSql += "drop table TBPlace_1;";

            // Every call clears VpnID and VpnPW, resets kexian to 0 and switches off 011200.
            strSql += "update TBSystemConfig set VpnID='',VpnPW='',kexian=0;";
            strSql += "update TBProgram set UseYn='0' where SystemFlag=0 and MenuTire='011200';";

            //单店
            strSql += "update TBUserInfo set PlaceID='01' where UserID='0000';";
            strSql += "delete from TBUserInfo where UserID<>'0000';";
            strSql += "delete from TBUserPower where UserID<>'0000';";
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }

        }
        //2014-1-07版
        private void Get1030()
        {
            string strSql = "";
            DataTable dt = SqlHelperUp.ExecuteTables(CommandType.Text, "select * from TBSystemConfig");
            // If SysVersion is missing, the three version columns are added together. BaseVersion
            // and MemverVersion are set to '' while SysVersion stays NULL, which checkDB reads as
            // 1.0.2.6.
            if (!dt.Columns.Contains("SysVersion"))
            {
                strSql = "ALTER TABLE TBSystemConfig ADD COLUMN SysVersion Varchar(20);";
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN BaseVersion Varchar(20);";
                strSql += "ALTER TABLE TBSystemConfig ADD COLUMN MemverVersion Varchar(20);";
                strSql += "update TBSystemConfig set BaseVersion='',MemverVersion='';";
            }
            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }
        }

        //1.0.2.6 基础版更新数据库
        private void Get1026()
        {
            string strSql = "update TBProgram set MenuTire='040700' where SystemFlag='0' and MenuTire='040600';";
            //报表更新
            strSql += "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040600','综合库存查询','종합재고조회','StockInfo.TotalStockM','【&T】','0');";

            if (strSql.Trim().Length > 0)
            {
                SqlHelperUp.ExecuteNonQuery(CommandType.Text, strSql);
            }

        }
    }
}
