/*
 * Upgrades the app's SQLite database and its app.config settings to version 1.0.7.6. checkDB reads
 * the VERSION app setting, or treats a newly created database as 1.0.2.6. It then picks the branch
 * for that version and calls every newer GetNNNN step in ascending order, since each step relies
 * on tables, columns and menu codes left by the steps before it. Each step checks the current
 * schema with queries, appends statements to one SQL string and sends that batch through
 * SqlHelper.ExecuteNonQuery at its end, so every check inside a step sees the schema as it was
 * before the step began. Get1076 records the new version both in TBSystemConfig and in the config
 * file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// Holds no instance state beyond the trigger constant. Database work goes through SqlHelper
    /// and settings go through ConfigurationDispose, so an instance only serves as a handle for
    /// calling checkDB.
    /// </summary>
    public class DBUpdate
    {
        /// <summary>
        /// A dish class added later gets the rate of each scheme that has per-class rates (the
        /// checkouts read those from TBDiscountRange). Made again by each 1.0.7.6 upgrade (here and in
        /// DBUpdateUp), as a rebuild of TBDiscountType (rename, copy, drop) leaves it reading the dropped copy.
        /// </summary>
        public const string DiscountTrigger = "DROP TRIGGER IF EXISTS TBMenuClassDiscount;CREATE TRIGGER TBMenuClassDiscount AFTER INSERT ON TBMenuClass BEGIN INSERT OR REPLACE INTO TBDiscountRange (DiscountID,ClassID,DiscountValue) SELECT DiscountID,NEW.ClassID,DiscountValue FROM TBDiscountType WHERE DiscountID IN (SELECT DiscountID FROM TBDiscountRange); END;";



        public bool checkDB()
        {
            // v holds the starting version for the branch chain. SqlHelper.CreateDB() is the first
            // operand of the condition below, so it is called on every start, before VERSION is
            // looked at.
            string v = "";
            // AppSettings.Get returns null for a missing key, and the condition below treats that
            // like a new database.
            Object obj = ConfigurationSettings.AppSettings.Get("VERSION");
            // A new database is built from schema.sql at version 1.0.2.6 and then upgraded fully.
            if (SqlHelper.CreateDB() || obj is System.DBNull || obj == null)
            {
                v = "1.0.2.6";
            }
            else
            {
                v = obj.ToString();
            }

            if (v == "1.0.2.6")
            {
                Get1026();
                Get1030();
                Get1031();
                Get1032();
                Get1041();
                Get1042();
                Get1044();
                Get1047();Get1048();Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.2.8")
            {
                Get1030();
                Get1031();
                Get1032();
                Get1041();
                Get1042();
                Get1044();
                Get1047(); Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.3.0")
            {
                Get1031();
                Get1032();
                Get1041();
                Get1042();
                Get1044();
                Get1047(); Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.3.1")
            {
                Get1032();
                Get1041();
                Get1042();
                Get1044();
                Get1047(); Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.3.2" || v == "1.0.3.3" || v == "1.0.3.4" || v == "1.0.3.5" || v == "1.0.3.6" || v == "1.0.3.7" || v == "1.0.3.8" || v == "1.0.3.9" || v == "1.0.4.0")
            {
                Get1041();
                Get1042();
                Get1044();
                Get1047(); Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.4.1")
            {
                Get1042();
                Get1044();
                Get1047(); Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.4.2" || v == "1.0.4.3")
            {
                Get1044();
                Get1047(); Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.4.4" || v == "1.0.4.5" || v == "1.0.4.6")
            {
                Get1047(); Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.4.7")
            {
                Get1048(); Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.4.8")
            {
                Get1049();
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.4.9")
            {
                Get1050();
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.5.0")
            {
                Get1051();
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.5.1")
            {
                Get1052();
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.5.2")
            {
                Get1053(); Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.5.3")
            {
                Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.5.4" || v == "1.0.5.5")
            {
                Get1054(); Get1056(); Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.5.6")
            {
                Get1057(); Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.5.7" || v == "1.0.5.8" || v == "1.0.5.9")
            {
                Get1058(); Get1060();
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.6.0" || v == "1.0.6.1")
            {
               Get1060();
               Get1070();
               Get1071();
               Get1074();
               Get1075();
               Get1076();
            }
            else if (v == "1.0.6.2" || v == "1.0.6.3" || v == "1.0.6.4" || v == "1.0.6.5" || v == "1.0.6.6" || v == "1.0.6.7")
            {
                Get1070();
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.7.0" )
            {
                
                Get1071();
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.7.1" || v == "1.0.7.2" || v == "1.0.7.3")
            {
              
                Get1074();
                Get1075();
                Get1076();
            }
            else if (v == "1.0.7.4")
            {
               
                Get1075();
                Get1076();
            }
            else if (v == "1.0.7.5")
            {

                Get1076();
            }

            return true;
        }

        /// <summary>
        /// Final step. It reserves menu class 3 for a fixed class name, adds stock and menu flags,
        /// merges TBPlaceGoods stock into the spec rows, and rebuilds ViewMenuList with unit and
        /// class names. Unlike the other steps, it also writes the new version to both the config
        /// file and the database.
        /// </summary>
        private void Get1076()
        {
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("VERSION", "1.0.7.6");

            string g = "update TBSystemConfig set SysVersion='1.0.7.6';";
            // The trigger goes at the head of the batch so that it already exists when the INSERT
            // of class 3 further down runs. That insert then fires it and gives class 3 a rate row
            // for each scheme that has per-class rates.
            g = g + DiscountTrigger;

            // Class 3 is kept for the class whose ClassName0 equals the literal below. If a
            // different class sits at ID 3, it is moved to a new ID and every stored reference
            // follows it. If no class 3 exists at all, nothing is moved or inserted.
            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBMenuClass where ClassID=3");
            if (dtNew.Rows.Count > 0)
            {
                if (dtNew.Rows[0]["ClassName0"].ToString() != "原材料")
                {
                    // The table holds at least the row just read, so max is never null here. max +
                    // 1 gives a free ID: with classes 1 to 12, v = "13", and the old class 3
                    // becomes 13 with ParentID 13.
                    string v = SqlHelper.ExecuteScalar("select max(ClassID) from TBMenuClass").ToString();
                    v = Convert.ToString(Convert.ToInt32(v)+1);

                    g = g + "update TBMenuClass set ClassID='" + v + "',ParentID='" + v + "' where ClassID=3;";
                    // All tables that store the class ID are repointed before the new class 3 row
                    // is inserted, so moved rows and the new class never share an ID.
                    // TBDiscountRange rows moved to v are left alone by the trigger's INSERT OR
                    // REPLACE, which writes only ClassID 3.
                    g = g + "update TBMenuList set ClassID='" + v + "' where ClassID=3;";
                    g = g + "update TBDiscountRange set ClassID='" + v + "' where ClassID=3;";
                    g = g + "update TBConsumList set ClassID='" + v + "' where ClassID=3;";
                    g = g + "update TBEndConsumList set ClassID='" + v + "' where ClassID=3;";

                    // The inserted class is its own parent, like the moved class above, and is
                    // stored with UseYn 0.
                    g = g + "INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)VALUES(3,'原材料','原材料',3,0,1,0);";
                }
            }

            // Menu entries are addressed by their six-digit MenuTire code. These updates match by
            // code only, so a code with no row changes nothing.
            g = g + "update TBProgram set MenuTitle0='原材料管理',MenuTitle1='原材料管理',MenuPath='BaseInfo.RawM',UseYn='0' where MenuTire='011100';";
            g = g + "update TBProgram set UseYn='0',MenuTitle0='总部采购管理',MenuTitle1='总部采购管理' where MenuTire='040300';";
            g = g + "update TBProgram set UseYn='1' where MenuTire='070100';";
            g = g + "update TBProgram set UseYn='1' where MenuTire='070800';";

            // limit 0,1 fetches at most one row, since only the column set is needed for the
            // Contains checks. Those checks see the table as it was before this step, because
            // nothing appended here runs until the end.
            dtNew = SqlHelper.ExecuteTables("select * from TBMenuSpeck limit 0,1");
            if (!dtNew.Columns.Contains("AlarmStock"))
            {
                // Specs that exist before the column is added get 0. The TBPlaceGoods merge below
                // then overwrites AlarmStock for the specs it matches.
                g = g + "ALTER TABLE TBMenuSpeck ADD COLUMN AlarmStock int;";
                g = g + "update TBMenuSpeck set AlarmStock=0;";
            }

            if (!dtNew.Columns.Contains("IsSale"))
            {
                // Existing specs start with IsSale 1. The rebuilt view below takes IsSale from the
                // spec row rather than from the menu item.
                g = g + "ALTER TABLE TBMenuSpeck ADD COLUMN IsSale int;";
                g = g + "update TBMenuSpeck set IsSale=1;";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBMenuList limit 0,1");
            // IsBixuan and IsTongpei must exist before the view is recreated further down. They
            // do, because these ALTERs are appended earlier in the same batch.
            if (!dtNew.Columns.Contains("IsBixuan"))
            {
                g = g + "ALTER TABLE TBMenuList ADD COLUMN IsBixuan int default (0) ;";
                g = g + "update TBMenuList set IsBixuan=0;";
            }

            if (!dtNew.Columns.Contains("IsTongpei"))
            {
                g = g + "ALTER TABLE TBMenuList ADD COLUMN IsTongpei int default (0) ;";
                g = g + "update TBMenuList set IsTongpei=0;";
            }

            if (!dtNew.Columns.Contains("IsChainMenu"))
            {
                g = g + "ALTER TABLE TBMenuList ADD COLUMN IsChainMenu int default (0) ;";
                g = g + "update TBMenuList set IsChainMenu=0;";
            }

            // Each TBPlaceGoods row adds its Stock to the spec whose MenuID and SpeckID, joined as
            // text, equal its menuid. This is the same combined key Get1054 builds: menuid "251"
            // matches MenuID 25 with SpeckID 1. When several rows share a menuid, every Stock is
            // added and the last row's AlarmStock is the one that remains.
            dtNew = SqlHelper.ExecuteTables("select * from TBPlaceGoods");
            for (int i = 0; i < dtNew.Rows.Count; i++)
            {
                g = g + "update TBMenuSpeck set Stock=Stock+"+dtNew.Rows[i]["Stock"].ToString()+",AlarmStock="+dtNew.Rows[i]["AlarmStock"].ToString()+" where menuid || SpeckID='"+dtNew.Rows[i]["menuid"].ToString()+"';";
            }

            // The view is replaced whenever its result has a MenuName0 column, which the
            // definition from Get1054 has.
            dtNew = SqlHelper.ExecuteTables("select * from ViewMenuList");
            if (dtNew.Columns.Contains("MenuName0"))
            {
                g = g + "drop VIEW ViewMenuList;";
                g = g + "CREATE VIEW ViewMenuList AS ";
                // The new definition takes IsSale and AlarmStock from the spec row B. It adds
                // IsBixuan, IsTongpei, WPrice, UnitName0, ClassName0, and the class OrderID as
                // COrderID. MenuName1, MenuImage and RemarkName1 are no longer exposed.
                g = g + "SELECT A.MenuID || B.SpeckID MenuID, A.MenuName0 || ' ' || B.SpeckName MenuName0,A.QueryID,A.ClassID,D.ClassName0,D.OrderID COrderID,A.UnitID,C.UnitName0,A.Rate,A.OrderID,A.RemarkName0,B.IsSale,A.PlaceID,A.IsCompo,A.IsStock,B.AlarmStock,A.IsDiscount,A.IsStop,A.IsSeason,A.IsService,A.IsMCount,A.IsShowClient,A.UseYn,A.IsHotMenu,A.Time1,A.Time2,A.IsBixuan, A.IsTongpei,B.SPrice,B.CPrice,B.MPrice,B.Stock,B.WPrice ";
                // CROSS JOIN with an ON clause keeps only matching pairs, giving one row per spec
                // of each menu item; items without a spec row do not appear. The LEFT JOINs keep
                // items whose unit or class is missing, with null names.
                g = g + "FROM TBMenuList A CROSS JOIN TBMenuSpeck B on A.MenuID=B.MenuID LEFT JOIN TBUnit C ON A.UnitID=C.UnitID LEFT JOIN TBMenuClass D ON A.ClassID=D.ClassID order by A.ClassID,A.OrderID,A.MenuID,B.SpeckID;";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("LOGIN_GUBUM"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN LOGIN_GUBUM int;";
                // Existing configuration starts with LOGIN_GUBUM 0.
                g = g + "update TBSystemConfig set LOGIN_GUBUM=0;";
            }

            // These three settings are set to "1" on each run of this step, overwriting whatever
            // they held.
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("GUID", "1");
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("DB_TYPE", "1");
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("SYS_TYPE", "1");

            // The batch always holds at least the version update and the trigger, so it is always
            // sent.
            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Adds the TBEndWorkList table, an UpState flag on the check-in and both consumption
        /// tables, two RemarkType choices and the Xiaoshuwei setting. Each change is guarded by an
        /// existence check, so a database that already has it is left as it is.
        /// </summary>
        private void Get1075()
        {
            string g = "";
            // sqlite_master lists every table and view, so COUNT(*) is 0 when TBEndWorkList is
            // absent. The null and DBNull tests treat an empty scalar result the same way.
            Object valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBEndWorkList'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBEndWorkList' (";
                g = g + "'CounterID' integer NOT NULL,";
                g = g + "'StrTime' varchar(20) NOT NULL,";
                g = g + "'ItemName'  nvarchar(50) NOT NULL,";
                g = g + "'Price'   REAL(18,2),";
                g = g + "'Flag'  integer,";
                g = g + "'ord'  integer,";
                // A row is unique per counter, time string and item name.
                g = g + "PRIMARY KEY ('CounterID' ASC, 'StrTime' ASC, 'ItemName' ASC)";
                g = g + ");";
            }
            DataTable dtNew =  SqlHelper.ExecuteTables("select * from TBCheckIn limit 0,1");
            if (!dtNew.Columns.Contains("UpState"))
            {
                g = g + "ALTER TABLE TBCheckIn ADD COLUMN UpState int;";
                // Rows present before the column exists are marked UpState 1. The column has no
                // default, so later rows hold whatever the application writes.
                g = g + "update TBCheckIn set UpState=1;";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBEndConsumList limit 0,1");
            if (!dtNew.Columns.Contains("UpState"))
            {
                g = g + "ALTER TABLE TBEndConsumList ADD COLUMN UpState int;";
                g = g + "update TBEndConsumList set UpState=1;";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBConsumList limit 0,1");
            if (!dtNew.Columns.Contains("UpState"))
            {
                g = g + "ALTER TABLE TBConsumList ADD COLUMN UpState int;";
                g = g + "update TBConsumList set UpState=1;";
            }

            // Only the row with ItemValue 2 is looked for. When it is missing, rows for both
            // values 2 and 3 are inserted together.
            dtNew = SqlHelper.ExecuteTables("select * from TBComboList where ListName='RemarkType' and ItemValue=2");
            if (dtNew.Rows.Count == 0)
            {
                g = g + "insert into TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort)values('RemarkType','赠送','서비스',2,2);";
                g = g + "insert into TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort)values('RemarkType','呼叫','呼叫',3,3);";
            }


            dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("Xiaoshuwei"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN Xiaoshuwei int;";
                // Existing configuration gets Xiaoshuwei 2.
                g = g + "update TBSystemConfig set Xiaoshuwei=2;";
            }

            // The batch is skipped when no check added anything, as on a database that already has
            // every change of this step.
            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Adds an SMSYN flag to member types, set to '0'. It also adds an InputIDP column to
        /// TBCheckIn, which starts as a copy of each row's InputID.
        /// </summary>
        private void Get1074()
        {
            string g = "";

            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBMenberType");
            if (!dtNew.Columns.Contains("SMSYN"))
            {
                // The member-type check reads every row only to learn the columns; the rows
                // themselves are not used.
                g = g + "ALTER TABLE TBMenberType ADD COLUMN SMSYN int;";
                g = g + "update TBMenberType set SMSYN='0';";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBCheckIn");
            if (!dtNew.Columns.Contains("InputIDP"))
            {
                g = g + "ALTER TABLE TBCheckIn ADD COLUMN InputIDP varchar(12);";
                // InputIDP is filled from InputID of the same row, so existing check-ins start
                // with both values equal.
                g = g + "update TBCheckIn set InputIDP=InputID;";
            }

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Changes app.config settings only; it sends no SQL.
        /// </summary>
        private void Get1071()
        {
            string g = "";
            // MSW_IP must be present in appSettings, because Get returns null for a missing key
            // and calling ToString on null throws. The setting is replaced only when its value
            // contains the fragment looked for here.
            if (ConfigurationSettings.AppSettings.Get("MSW_IP").ToString().IndexOf("legacy-host.example") > -1)
            {
                TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("MSW_IP", "pos-server.example");
            }
            // SEVICE_CON is overwritten on every run of this step.
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("SEVICE_CON", "示例服务商");
            
            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        private void Get1070()
        {
            string g = "";
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("SEVICE_TEL", "000-0000000");
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("SITE_NM", "示例站点");
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("MSW_IP", ConfigurationSettings.AppSettings.Get("MSW_IP").ToString().Replace("www.",""));

            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBMenberType");
            // Only YijiFenxiao is checked. If it is absent, ErjiFenxiao is added with it, and both
            // are zeroed for existing rows.
            if (!dtNew.Columns.Contains("YijiFenxiao"))
            {
                g = g + "ALTER TABLE TBMenberType ADD COLUMN YijiFenxiao REAL(18,2);";
                g = g + "update TBMenberType set YijiFenxiao='0';";
                g = g + "ALTER TABLE TBMenberType ADD COLUMN ErjiFenxiao REAL(18,2);";
                g = g + "update TBMenberType set ErjiFenxiao='0';";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBMenberInfo");
            // TBMenberInfo gets the same pair of columns under the same single-column check as
            // TBMenberType above.
            if (!dtNew.Columns.Contains("YijiFenxiao"))
            {
                g = g + "ALTER TABLE TBMenberInfo ADD COLUMN YijiFenxiao REAL(18,2);";
                g = g + "update TBMenberInfo set YijiFenxiao='0';";

                g = g + "ALTER TABLE TBMenberInfo ADD COLUMN ErjiFenxiao REAL(18,2);";
                g = g + "update TBMenberInfo set ErjiFenxiao='0';";
            }

            // The presence of code 031200 marks this shift as done, so it runs once. Codes move
            // from the highest down, 031100→031200 first, so each update targets a code that was
            // just vacated. Going upward instead would first turn 030800 into 030900 while 030900
            // still exists, and the next update would then move both rows.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire = '031200'")) == 0)
            {
                g = g + "update TBProgram set UseYn='1' where MenuTire='070400';";
                g = g + "update TBProgram set MenuTire='031200' where MenuTire='031100';";
                g = g + "update TBProgram set MenuTire='031100' where MenuTire='031000';";
                g = g + "update TBProgram set MenuTire='031000' where MenuTire='030900';";
                g = g + "update TBProgram set MenuTire='030900' where MenuTire='030800';";
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030800','会员卡综合统计','会员卡综合统计','Menbers.MemberCountM','【&K】','0');";

                // Only user '0000' is granted 031200. TBUserPower rows are not renumbered along
                // with TBProgram, so existing grants keep their old codes.
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','031200');";
            }
            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Upper-cases the stored shop, member, order and company IDs, and adds four TBSystemConfig
        /// settings and a FanDate column on check-ins. It also makes room for two new menu entries
        /// with the same highest-first shift used in Get1070.
        /// </summary>
        private void Get1060()
        {
            
            string g = "";
            // These updates are unguarded and run on every pass of this step. A repeat changes
            // nothing, because the values are already upper case.
            g = g + "update TBSystemConfig set shopid=UPPER(shopid),vpnId=UPPER(vpnId);";
            g = g + "update TBMenberInfo set menberid=UPPER(menberid);";
            g = g + "update TBCreditList set orderid=UPPER(orderid);";
            g = g + "update TBCreditCompany set Companyid=UPPER(Companyid);";
            g = g + "update TBCardBusiness set orderid=UPPER(orderid),menberid=UPPER(menberid);";

            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            // JiezhangQRCode stands for all four columns: if it exists, none of the four is added.
            // Otherwise all four are added and set to '0' or ''.
            if (!dtNew.Columns.Contains("JiezhangQRCode"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN JiezhangQRCode integer;";
                g = g + "update TBSystemConfig set JiezhangQRCode='0';";
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN isFanDX integer;";
                g = g + "update TBSystemConfig set isFanDX='0';";
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN ManagerTel varchar(20);";
                g = g + "update TBSystemConfig set ManagerTel='';";
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN DataDate integer;";
                g = g + "update TBSystemConfig set DataDate='0';";
            }

            // 080400 moves to 080500, the new entry takes 080400, and only user '0000' is granted
            // 080500. The retitle of 070700 is inside the same guard, so it also happens once.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='080500'")) == 0)
            {
                g = g + "update TBProgram set MenuTire='080500' where MenuTire='080400';";
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080400','短信冲值','短信冲值','Systems.frmSMS','【&M】','0');";
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','080500');";

                g = g + "update TBProgram set MenuTitle0='微信支付宝结账管理',MenuTitle1='微信支付宝结账管理' where MenuTire='070700';";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBCheckIn");
            if (!dtNew.Columns.Contains("FanDate"))
            {
                g = g + "ALTER TABLE TBCheckIn ADD COLUMN FanDate  datetime;";
                // Existing check-ins get a fixed placeholder FanDate rather than null.
                g = g + "update TBCheckIn set FanDate='1900-01-01';";
            }

            // Three codes shift, from 060500 down to 060300, highest first. The entry leaving
            // 060300 gets new Keys as it moves to 060400, and the new query entry takes 060300.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='060600'")) == 0)
            {
                g = g + "update TBProgram set MenuTire='060600' where MenuTire='060500';";
                g = g + "update TBProgram set MenuTire='060500' where MenuTire='060400';";
                g = g + "update TBProgram set MenuTire='060400',Keys='【&G】' where MenuTire='060300';";
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060300','返结账查询','返结账查询','TotalCount.QueryFanM','【-F】','0');";
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','060600');";
            }

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }

        }

        /// <summary>
        /// Sets APP_PORT and adds delivery, printing and chain settings. It marks one member type
        /// as default and moves the entries at 040500–040800 up one code so the former 050000 entry
        /// can take 040500. It also adds an entry at 071100, creates TBCaiwu and replaces the
        /// TBServiceRing list.
        /// </summary>
        private void Get1058()
        {
            string g = "";
            // APP_PORT is overwritten on each run of this step, whatever it held.
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("APP_PORT", "5178");


            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBTableArea");
            if (!dtNew.Columns.Contains("DeliveryID"))
            {
                g = g + "ALTER TABLE TBTableArea ADD COLUMN DeliveryID varchar(4);";
                g = g + "update TBTableArea set DeliveryID='0';";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("ChuanPrintWidth"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN ChuanPrintWidth integer;";
                g = g + "update TBSystemConfig set ChuanPrintWidth='0';";
            }
            // Unlike the four columns in Get1060, each TBSystemConfig column here has its own
            // check, so any subset of them can be added.
            if (!dtNew.Columns.Contains("PrintBeicai"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN PrintBeicai nvarchar(20);";
                g = g + "update TBSystemConfig set PrintBeicai='';";
            }

            if (!dtNew.Columns.Contains("PrintChuancai"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN PrintChuancai integer;";
                g = g + "update TBSystemConfig set PrintChuancai='0';";
            }
            if (!dtNew.Columns.Contains("elmShopId"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN elmShopId varchar(20);";
                g = g + "update TBSystemConfig set elmShopId='';";
            }
            if (!dtNew.Columns.Contains("ChainMember"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN ChainMember integer;";
                g = g + "update TBSystemConfig set ChainMember='0';";
            }
            if (!dtNew.Columns.Contains("YajinPrint"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN YajinPrint integer;";
                g = g + "update TBSystemConfig set YajinPrint='0';";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBMenberType");
            // Values come from the rows read before the ALTER runs. The first row returned gets
            // '1' and every other row gets '0': with type IDs 1, 2, 3 in read order, 1 becomes the
            // default and 2 and 3 do not. An empty table gets the column and no updates.
            if (!dtNew.Columns.Contains("IsDefualt"))
            {
                g = g + "ALTER TABLE TBMenberType ADD COLUMN IsDefualt integer;";
                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        g = g + "update TBMenberType set IsDefualt='1' where MenberTypeID='" + dtNew.Rows[i]["MenberTypeID"].ToString() + "';";
                    }
                    else
                    {
                        g = g + "update TBMenberType set IsDefualt='0' where MenberTypeID='" + dtNew.Rows[i]["MenberTypeID"].ToString() + "';";
                    }
                }
            }

            // Four codes shift up, from 040800 downwards. The entry at 050000 then takes the freed
            // 040500 with a new path and UseYn '0'.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='040900'")) == 0)
            {
                g = g + "update TBProgram set MenuTire='040900' where MenuTire='040800';";
                g = g + "update TBProgram set MenuTire='040800' where MenuTire='040700';";
                g = g + "update TBProgram set MenuTire='040700' where MenuTire='040600';";
                g = g + "update TBProgram set MenuTire='040600' where MenuTire='040500';";

                g = g + "update TBProgram set MenuTire='040500',MenuPath='StockInfo.Caiwu',UseYn='0' where MenuTire='050000';";
            }

            // The admin grant is checked apart from the shift, so it is still added if it is
            // missing after the shift has already been done.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='040900'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','040900');";
            }

            // The 071100 entry and its admin grant are each inserted only when absent, so reruns
            // add no duplicates.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='071100'")) == 0)
            {
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','071100','饿了么管理','饿了么管理','Wang.ElemeM','【&E】','0');";
            }

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='071100'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','071100');";
            }

            // TBCaiwu has an autoincrement ID; its other columns carry no uniqueness.
            Object valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBCaiwu'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBCaiwu' (";
                g = g + "'ID' integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
                g = g + "'Gubum'   integer,";
                g = g + "'Remark'  nvarchar(200),";
                g = g + "'Price'  REAL(18,2),";
                g = g + "'InUser'   nvarchar(20),";
                g = g + "'InDate'  varchar(20)";
                g = g + ");";
            }

            // This retitle is unguarded and sets the same title on every run.
            g = g + "update TBProgram set Menutitle0='支付选项设置' where MenuTire='011400';";

            // TBServiceRing is emptied and refilled with exactly two rows on each run of this
            // step, so rows added earlier by users do not survive it.
            g = g + "delete from TBServiceRing;";
            g = g + "insert into TBServiceRing (RingName0,RingName1)values('代金券支付','代金券支付');";
            g = g + "insert into TBServiceRing (RingName0,RingName1)values('银行卡支付','银行卡支付');";

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }

        }

        /// <summary>
        /// Adds two print settings to TBSystemConfig, a WPrice on every spec row, and an entry at
        /// 071000 with an admin grant.
        /// </summary>
        private void Get1057()
        {
            string g = "";

            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("PrintMemPrice"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN PrintMemPrice INTEGER;";
                g = g + "update TBSystemConfig set PrintMemPrice='0';";
            }

            if (!dtNew.Columns.Contains("Guanggaoyu"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN Guanggaoyu nvarchar(100);";
                g = g + "update TBSystemConfig set Guanggaoyu='';";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBMenuSpeck");
            if (!dtNew.Columns.Contains("WPrice"))
            {
                g = g + "ALTER TABLE TBMenuSpeck ADD COLUMN WPrice REAL(18,2);";
                // Order matters here: WPrice copies MPrice before MPrice is overwritten with
                // SPrice. With SPrice 20 and MPrice 18, the result is WPrice 18 and MPrice 20;
                // swapping the two updates would set both to SPrice.
                g = g + "update TBMenuSpeck set WPrice=MPrice;";
                g = g + "update TBMenuSpeck set MPrice=SPrice;";
            }

            // Entry and grant are each checked on their own, so either one can be added alone.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='071000'")) == 0)
            {
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','071000','扫码点餐二维码管理','扫码点餐二维码管理','Wang.ScanQR','【&M】','0');";
            }

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='071000'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','071000');";
            }

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }

        }

        /// <summary>
        /// Adds OrderInfo to users and rebuilds TBKaoqinList so that OrderID joins its primary key.
        /// After that, a user can have more than one record per day, told apart by OrderID.
        /// </summary>
        private void Get1056()
        { 
            string g = "";

            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBUserInfo");
            if (!dtNew.Columns.Contains("OrderInfo"))
            {
                g = g + "ALTER TABLE TBUserInfo ADD COLUMN OrderInfo varchar(20);";
                // Existing users get OrderInfo '1,'.
                g = g + "update TBUserInfo set OrderInfo='1,';";
            }

            // SQLite's ALTER TABLE cannot change a primary key, so the table is renamed,
            // recreated, copied back by column name and the old copy dropped. The rebuild is
            // unguarded and runs on every pass of this step. Rows unique on (Dates, UserID) stay
            // unique on the wider key, so the copy cannot hit a key conflict.
            g = g + "alter table TBKaoqinList RENAME TO TBKaoqinList_1;";
            g = g + "CREATE TABLE 'TBKaoqinList' (";
            g = g + "'Dates'  char(8),";
            g = g + "'UserID'  char(4),";
            g = g + "'OrderID'  INTEGER,";
            g = g + "'StartTime'  varchar(20),";
            g = g + "'EndTime'  varchar(20),";
            g = g + "'Gubum'  INTEGER,";
            g = g + "'Remark'   nvarchar(100),";
            g = g + "PRIMARY KEY ('Dates', 'UserID', 'OrderID'));";
            g = g + "insert into TBKaoqinList(Dates,UserID,OrderID,StartTime,EndTime,Gubum  ,Remark) select Dates,UserID,OrderID,StartTime,EndTime,Gubum ,Remark from TBKaoqinList_1;";
            g = g + "drop table TBKaoqinList_1;";


            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Splits menu items into items and specs. When TBMenuSpeck does not exist yet, it creates
        /// it, gives every item one spec, rebuilds TBMenuList without its price and stock columns,
        /// and rewrites every stored MenuID to the combined item-and-spec ID. It also makes sure
        /// ViewMenuList exists and adds per-channel totals to TBEndWork.
        /// </summary>
        private void Get1054()
        {
            // KAOQIN_IP is overwritten with a fixed value on each run of this step.
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("KAOQIN_IP", "192.168.123.13");

            string g = "";

            // Everything through the MenuID rewrite sits inside this check, so the split happens
            // only once. A second pass would append another '1' to every stored ID.
            Object valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBMenuSpeck'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBMenuSpeck' (";
                g = g + "'MenuID'   integer,";
                g = g + "'SpeckID'   integer,";
                g = g + "'SpeckName'  nvarchar(20),";
                g = g + "'SPrice'  REAL(18,2),";
                g = g + "'CPrice'  REAL(18,2),";
                g = g + "'MPrice'  REAL(18,2),";
                g = g + "'Stock'  REAL(18,2),";
                g = g + "PRIMARY KEY ('MenuID' ASC, 'SpeckID' ASC)";
                g = g + ");";

                // Prices and stock are read now from the TBMenuList that still has them, because
                // the batch that drops those columns has not run yet.
                DataTable dtNew = SqlHelper.ExecuteTables("select MenuID,SPrice,CPrice,MPrice,Stock from TBMenuList");
                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    // One spec row is created per menu item, with SpeckID 1 and an empty name. The
                    // prices and stock are copied from TBMenuList.
                    g = g + "insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock)values('" + dtNew.Rows[i]["MenuID"].ToString() + "','1','','" + dtNew.Rows[i]["SPrice"].ToString()
                        + "','" + dtNew.Rows[i]["CPrice"].ToString() + "','" + dtNew.Rows[i]["MPrice"].ToString() + "','" + dtNew.Rows[i]["Stock"].ToString() + "');";
                }

                // The new TBMenuList keeps every column except SPrice, CPrice, MPrice, Discount
                // and Stock. It includes Time1 and Time2, which Get1052 added earlier in the
                // chain. The copy names its columns, so their order in the old table does not
                // matter.
                g = g + "alter table TBMenuList RENAME TO TBMenuList_1;";
                g = g + "CREATE TABLE 'TBMenuList' (";
                g = g + "'MenuID'  INTEGER NOT NULL,";
                g = g + "'MenuName0'  TEXT(30),";
                g = g + "'MenuName1'  TEXT(30),";
                g = g + "'QueryID'  TEXT(20),";
                g = g + "'MenuImage'  BLOB,";
                g = g + "'ClassID'  INTEGER,";
                g = g + "'UnitID'  INTEGER,";
                g = g + "'Rate'  REAL(18,2),";
                g = g + "'OrderID'  INTEGER,";
                g = g + "'RemarkName0'  TEXT(200),";
                g = g + "'RemarkName1'  TEXT(200),";
                g = g + "'IsSale'  INTEGER,";
                g = g + "'PlaceID'  TEXT(20),";
                g = g + "'IsCompo'  INTEGER,";
                g = g + "'IsStock'  INTEGER,";
                g = g + "'AlarmStock'  REAL(18,2),";
                g = g + "'IsDiscount'  INTEGER,";
                g = g + "'IsStop'  INTEGER,";
                g = g + "'IsSeason'  INTEGER,";
                g = g + "'IsService'  INTEGER,";
                g = g + "'IsMCount'  INTEGER,";
                g = g + "'IsShowClient'  INTEGER,";
                g = g + "'UseYn'  INTEGER,";
                g = g + "'IsHotMenu'  INTEGER,";
                g = g + "'Time1'  INTEGER,";
                g = g + "'Time2'  INTEGER,";
                g = g + "PRIMARY KEY ('MenuID')";
                g = g + ");";

                g = g + "insert into TBMenuList(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID  ,UnitID ,Rate,OrderID  ,RemarkName0,RemarkName1,IsSale  ,PlaceID,IsCompo  ,IsStock  ,AlarmStock,IsDiscount,IsStop ,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2) select MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID  ,UnitID ,Rate,OrderID  ,RemarkName0,RemarkName1,IsSale  ,PlaceID,IsCompo  ,IsStock  ,AlarmStock,IsDiscount,IsStop ,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2 from TBMenuList_1;";
                g = g + "drop table TBMenuList_1;";

                // Only TBConsumList is checked; both consumption tables get MenuName together. The
                // name is copied from the item, so past orders keep a name once MenuID becomes the
                // combined ID below.
                dtNew = SqlHelper.ExecuteTables("select * from TBConsumList");
                if (!dtNew.Columns.Contains("MenuName"))
                {
                    g = g + "ALTER TABLE TBConsumList ADD COLUMN MenuName TEXT(30);";
                    g = g + "ALTER TABLE TBEndConsumList ADD COLUMN MenuName TEXT(30);";
                    g = g + "update TBConsumList set MenuName=(select MenuName0 from TBMenuList where MenuID=TBConsumList.MenuID);";
                    g = g + "update TBEndConsumList set MenuName=(select MenuName0 from TBMenuList where MenuID=TBEndConsumList.MenuID);";
                }

                ///修改品种的时候,消费品种管理修改以前消费的是规格
                g = g + "update TBMenuGoods set MenuID = MenuID || '1';";
                // Appending '1' as text turns each stored item ID into the ID of its single spec.
                // For example, MenuID 25 becomes '251', the same value the view builds from
                // A.MenuID || B.SpeckID.
                g = g + "update TBMenuCompose set SubMenuID = SubMenuID || '1';";
                g = g + "update TBManifestList set MenuID = MenuID || '1';";
                g = g + "update TBConsumList set MenuID = MenuID || '1';";
                g = g + "update TBEndConsumList set MenuID = MenuID || '1';";
                g = g + "update TBBookingList set MenuID = MenuID || '1';";
            }
            g = g + "update TBProgram set useYn='1' where MenuTire='011100';";
            // The view is created only if missing; Get1076 later replaces it with a wider
            // definition.
            valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='view' and name='ViewMenuList'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE VIEW ViewMenuList AS ";
                g = g + "SELECT A.MenuID || B.SpeckID MenuID, A.MenuName0 || ' ' || B.SpeckName MenuName0,A.MenuName1,A.QueryID,A.MenuImage,A.ClassID,A.UnitID,A.Rate,A.OrderID,A.RemarkName0,A.RemarkName1,A.IsSale,A.PlaceID,A.IsCompo,A.IsCompo,A.IsStock,A.AlarmStock,A.IsDiscount,A.IsStop,A.IsSeason,A.IsService,A.IsMCount,A.IsShowClient,A.UseYn,A.IsHotMenu,A.Time1,A.Time2,B.SPrice,B.CPrice,B.MPrice,B.Stock ";
                g = g + "FROM TBMenuList A CROSS JOIN TBMenuSpeck B on A.MenuID=B.MenuID order by A.ClassID,A.OrderID,A.MenuID,B.SpeckID;";
            }

            // WeiJie stands for all twelve new TBEndWork columns. They are added together and
            // zeroed for existing rows.
            DataTable dtNew1 = SqlHelper.ExecuteTables("select * from TBEndWork");
            if (!dtNew1.Columns.Contains("WeiJie"))
            {
                g = g + "ALTER TABLE TBEndWork ADD COLUMN WeiJie REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN Zhengchang REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN Yuding REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN Dianhua REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN MswWX REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN MswXJ REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN MeituanWX REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN MeituanXJ REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN BaiduWX REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN BaiduXJ REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN ElemeWX REAL(18,2);";

                g = g + "ALTER TABLE TBEndWork ADD COLUMN ElemeXJ REAL(18,2);";
                g = g + "update TBEndWork set WeiJie=0,Zhengchang=0,Yuding=0,Dianhua=0,MswWX=0,MswXJ=0,MeituanWX=0,MeituanXJ=0,BaiduWX=0,BaiduXJ=0,ElemeWX=0,ElemeXJ=0;";
            }



            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Moves the entries at 011200 and 011300 into the 02 group together with their user
        /// grants. It adds entries at 020300 and 020400 with admin grants and creates the tables
        /// and settings they use.
        /// </summary>
        private void Get1053()
        {
            string g = "";

            // These three updates are unguarded. After the first run, no row holds 011200 or
            // 011300 any more, so a repeat only sets UseYn on 020000 again.
            g = g + "update TBProgram set useYn='0' where MenuTire='020000';";
            g = g + "update TBProgram set MenuTire='020100',MenuPath='Kaoqin.UserM' where MenuTire='011200';";
            g = g + "update TBProgram set MenuTire='020200',MenuPath='Kaoqin.OrderM' where MenuTire='011300';";


            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire = '020300'")) == 0)
            {
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','020300','考勤管理','考勤管理','Kaoqin.Kaoqin','【&K】','0');";
            }

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire = '020400'")) == 0)
            {
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','020400','考勤查询','考勤查询','Kaoqin.Query','【&Q】','0');";
            }

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='020300'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','020300');";
            }

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='020400'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','020400');";
            }

            // TBUserPower is matched with trim(), so grants stored with padding around the code
            // move too; TBProgram above is matched exactly.
            g = g + "update TBUserPower set MenuTire='020100' where trim(MenuTire)='011200';";
            g = g + "update TBUserPower set MenuTire='020200' where trim(MenuTire)='011300';";

            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBUserInfo");
            if (!dtNew.Columns.Contains("OrderID"))
            {
                g = g + "ALTER TABLE TBUserInfo ADD COLUMN OrderID int;";
                // Existing users get OrderID '1'.
                g = g + "update TBUserInfo set OrderID='1';";
            }

            Object valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBKaoqinList'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBKaoqinList' (";
                g = g + "'Dates'   char(8)  NOT NULL,";
                g = g + "'UserID'   char(4)  NOT NULL,";
                g = g + "'OrderID'  integer,";
                g = g + "'StartTime'  varchar(20),";
                g = g + "'EndTime'  varchar(20),";
                g = g + "'Gubum'  integer,";
                g = g + "'Remark'   nvarchar(100),";
                // This first key allows one row per user per day; Get1056 later widens it with
                // OrderID.
                g = g + "PRIMARY KEY ('Dates' ASC, 'UserID' ASC)";
                g = g + ");";
            }

            valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBKaoqinTmp'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBKaoqinTmp' (";
                // An autoincrement id gives each user_id and io_time record its own row, with no
                // uniqueness on the pair.
                g = g + "'id'   integer PRIMARY KEY autoincrement,";
                g = g + "'user_id'   char(4)  NOT NULL,";
                g = g + "'io_time'   varchar(20)";
                g = g + ");";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("Kaoqin"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN Kaoqin int;";
                // Both Kaoqin and TagFont have their own checks and start at '0'.
                g = g + "update TBSystemConfig set Kaoqin='0';";
            }
            if (!dtNew.Columns.Contains("TagFont"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN TagFont int;";
                g = g + "update TBSystemConfig set TagFont='0';";
            }


            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Adds an entry at 070900 with an admin grant, a PrintBarcode setting, Time1 and Time2 on
        /// menu items, and a TBMenuTime table.
        /// </summary>
        private void Get1052()
        {
            string g = "";

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='070900'")) == 0)
            {
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070900','美团管理','美团管理','Wang.Meituan','【&M】','0');";
            }

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='070900'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','070900');";
            }

            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("PrintBarcode"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN PrintBarcode int;";
                g = g + "update TBSystemConfig set PrintBarcode='0';";
            }

            dtNew = SqlHelper.ExecuteTables("select * from TBMenuList");
            // Only Time1 is checked; Time2 is added with it, and both start at '0'.
            if (!dtNew.Columns.Contains("Time1"))
            {
                g = g + "ALTER TABLE TBMenuList ADD COLUMN Time1 int;";
                g = g + "ALTER TABLE TBMenuList ADD COLUMN Time2 int;";
                g = g + "update TBMenuList set Time1='0',Time2='0';";
            }

            Object valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBMenuTime'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBMenuTime' (";
                g = g + "'id'   integer PRIMARY KEY autoincrement,";
                g = g + "'TableID'  Varchar(20),";
                g = g + "'MenuName'  nvarchar(30),";
                g = g + "'Counts'  numeric,";
                g = g + "'TimeXia'  datetime,";
                g = g + "'TimeHua'  datetime";
                g = g + ");";
                // This reset runs only when TBMenuTime is created. It depends on the Time1/Time2
                // ALTER above having been appended earlier in the same batch when those columns
                // were missing.
                g = g + "update TBMenuList set Time1='0',Time2='0';";
            }


            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Retitles 070700 and grants user '0000' the 080400 code that Get1049 fills. It also
        /// creates TBPosUser, keyed by pid.
        /// </summary>
        private void Get1051()
        {
            string g = "";

            g = g + "update TBProgram set MenuTitle0='微信支付申请',MenuTitle1='微信支付申请' where MenuTire='070700';";

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='080400'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','080400');";
            }

            Object valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBPosUser'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBPosUser' (";
                g = g + "'pid'  Varchar(10) PRIMARY KEY NOT NULL,";
                g = g + "'uid'  Varchar(10),";
                g = g + "'unm'  Nvarchar(20)";
                g = g + ");";
            }

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }
        /// <summary>
        /// Adds a TBAD flag, per-member flags, a scale-port setting and an entry at 070800. It then
        /// rebuilds TBDiscountType, renumbers the schemes 1, 2, 3 and so on, and pads the table to
        /// nine schemes.
        /// </summary>
        private void Get1050()
        {
            string g = "";
            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBAD");
            // TBAD comes from Get1049, which runs just before this step.
            if (!dtNew.Columns.Contains("flg"))
            {
                g = g + "ALTER TABLE TBAD ADD COLUMN flg NUMERIC;";
                g = g + "update TBAD set flg='0';";
            }

            g = g + "update TBProgram set MenuTitle0='云端管理', MenuTitle1='云端管理' where  MenuTire='070000';";
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='070800'")) == 0)
            {
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070800','连锁店管理','连锁店管理','Wang.Chain','【&L】','0');";
            }

            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserPower where UserID = '0000' and MenuTire='070800'")) == 0)
            {
                g = g + "insert into TBUserPower (UserID,MenuTire)values('0000','070800');";
            }

            g = g + "update TBProgram set useyn='0' where  MenuTire='080200';";

            // The filter keeps the result small; only its column set is used.
            dtNew = SqlHelper.ExecuteTables("select * from TBMenberInfo where MenberID='' ");
            if (!dtNew.Columns.Contains("IsPoint"))
            {
                g = g + "ALTER TABLE TBMenberInfo ADD COLUMN IsPoint  REAL(18,2);";
                g = g + "ALTER TABLE TBMenberInfo ADD COLUMN IsDiscount integer;";
                g = g + "ALTER TABLE TBMenberInfo ADD COLUMN IsDeposit integer;";
                // Each member copies IsPoint, IsDiscount and IsDeposit from its member type
                // through correlated subqueries. A member whose type ID has no TBMenberType row
                // gets nulls.
                g = g + "update TBMenberInfo set IsPoint=(select IsPoint from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID),IsDiscount=(select IsDiscount from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID),IsDeposit=(select IsDeposit from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID);";
            }


            dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("ChengPort"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN ChengPort int;";
                g = g + "update TBSystemConfig set ChengPort='0';";
            }

            // Unlike the table Get1031 builds, this rebuild declares DiscountID as INTEGER PRIMARY
            // KEY without AUTOINCREMENT. The copy uses select *, so the old table must have
            // exactly these seventeen columns in this order.
            g = g + "alter table TBDiscountType RENAME TO TBDiscountType_1;";
            g = g + "CREATE TABLE 'TBDiscountType' (";
            g = g + "'DiscountID'  integer PRIMARY KEY NOT NULL,";
            g = g + "'DiscountName0'  nvarchar(30) COLLATE NOCASE ,";
            g = g + "'DiscountName1'  nvarchar(30) COLLATE NOCASE ,";
            g = g + "'DiscountValue'  numeric,";
            g = g + "'DiscountFlag'  integer,";
            g = g + "'Monday'  INTEGER,";
            g = g + "'Tuesday'  INTEGER,";
            g = g + "'Wednesday'  INTEGER,";
            g = g + "'Thursday'  INTEGER,";
            g = g + "'Friday'  INTEGER,";
            g = g + "'Saturday'  INTEGER,";
            g = g + "'Sunday'  INTEGER,";
            g = g + "'StrDate'  char(4) COLLATE NOCASE ,";
            g = g + "'EndDate'  char(4) COLLATE NOCASE ,";
            g = g + "'OrderID'  integer,";
            g = g + "'IsDefault'  INTEGER,";
            g = g + "'UseYn'  integer";
            g = g + ");";
            g = g + "insert into TBDiscountType(DiscountID,DiscountName0,DiscountName1,DiscountValue,DiscountFlag  ,Monday  ,Tuesday  ,Wednesday  ,Thursday  ,Friday  ,Saturday  ,Sunday  ,StrDate,EndDate,OrderID ,IsDefault ,UseYn) select * from TBDiscountType_1;";
            g = g + "drop table TBDiscountType_1;";

            // dtNew is read now, before the batch runs, so it holds the scheme IDs as they are
            // before the rebuild. The rebuild keeps those IDs, so the renumbering below still
            // applies to it.
            dtNew = SqlHelper.ExecuteTables("select * from TBDiscountType");
            for (int i = 0; i < dtNew.Rows.Count; i++)
            {
                // Each scheme whose ID differs from its 1-based position in the read order takes
                // that position, and members pointing at it through IsDiscount follow. For
                // example, IDs 2, 5, 9 become 1, 2, 3, and members with IsDiscount 5 get 2. With
                // IDs in ascending order, each target ID is already free when its update runs.
                if (Convert.ToInt32(dtNew.Rows[i]["DiscountID"]) != i + 1)
                {

                    g = g + "update TBMenberInfo set IsDiscount=" + Convert.ToInt32(i + 1).ToString() + " where IsDiscount=" + dtNew.Rows[i]["DiscountID"].ToString() + ";";
                    g = g + "update TBDiscountType set DiscountID=" + Convert.ToInt32(i + 1).ToString() + " where DiscountID=" + dtNew.Rows[i]["DiscountID"].ToString() + ";";
                }
            }
            // Placeholder schemes fill IDs from Count+1 up to 9: with 3 schemes, IDs 4 to 9 are
            // inserted, and with nine or more, nothing is added. Each placeholder has value 1, no
            // weekdays, '0000' dates, OrderID 1 and UseYn 0.
            for (int i = dtNew.Rows.Count + 1; i < 10; i++)
            {
                g = g + "insert into TBDiscountType(DiscountID,DiscountName0,DiscountName1,DiscountValue,DiscountFlag  ,Monday  ,Tuesday  ,Wednesday  ,Thursday  ,Friday  ,Saturday  ,Sunday  ,StrDate,EndDate,OrderID ,IsDefault ,UseYn)values(" + i.ToString() + ",'打折方案" + i.ToString() + "','打折方案" + i.ToString() + "',1,0,0,0,0,0,0,0,0,'0000','0000',1,0,0);";
            }



            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }
        /// <summary>
        /// Inserts an entry at 080300 by first moving the current 080300 to 080400. It creates TBAD
        /// with a BLOB column nm and disables 080200.
        /// </summary>
        private void Get1049()
        {
            string g = "";

            // The presence of 080400 marks the shift as done, so it runs once.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBProgram where MenuTire='080400'")) == 0)
            {
                g = g + "update TBProgram set MenuTire='080400' where  MenuTire='080300';";
                g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080300','客显广告管理','客显广告管理','Systems.ADM','【&A】','0');";
            }

            Object valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBAD'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBAD' (";
                g = g + "'id'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
                g = g + "'nm'  BLOB";
                g = g + ");";
            }

            // Get1044, Get1047, Get1048 and Get1050 issue this same update as well; repeating it
            // leaves UseYn '0'.
            g = g + "update TBProgram set useyn='0' where  MenuTire='080200';";

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }
        /// <summary>
        /// Adds a Deposit column to check-ins, zeroed for existing rows, and disables 080200.
        /// </summary>
        private void Get1048()
        {
            string g = "";
            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBCheckIn");
            if (!dtNew.Columns.Contains("Deposit"))
            {
                g = g + "ALTER TABLE TBCheckIn ADD COLUMN Deposit NUMERIC;";
                g = g + "update TBCheckIn set Deposit='0';";
            }

            g = g + "update TBProgram set useyn='0' where  MenuTire='080200';";

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }
        /// <summary>
        /// Adds the qianxiang setting, starting at '0' for existing configuration, and disables
        /// 080200.
        /// </summary>
        private void Get1047()
        {
            string g = "";


            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("qianxiang"))
            {
                g = "ALTER TABLE TBSystemConfig ADD COLUMN qianxiang int;";
                g = g + "update TBSystemConfig set qianxiang='0';";
            }

            g = g + "update TBProgram set useyn='0' where  MenuTire='080200';";

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        private void Get1044()
        {
            string g = "update TBComboList set itemtext0='消费总额|实收现金|代金券|会员卡| 银行卡|挂账金额|优惠金额|免单金额|微信金额' where listname='JZFS';";
            g = g + "update TBProgram set MenuTitle0='微信转帐申请',MenuPath='Wang.WeixinPay' where MenuTire='070700';update TBSystemConfig set SysVersion='1.0.4.4';";
            g = g + "update TBProgram set useyn='0' where  MenuTire='080200';";

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Retitles and repaths the 070400 entry in both title columns and sets its shortcut keys.
        /// </summary>
        private void Get1042()
        {
            string g = "update TBProgram set MenuTitle0='微信管理员注册',MenuTitle1='웨쳇관리자설정',MenuPath='Wang.Weixin',keys='【&W】' where MenuTire='070400';";
            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Retitles and repaths 080200 and creates TBWaimaiList when it is missing.
        /// </summary>
        private void Get1041()
        {
            string g = "update TBProgram set MenuTitle0='密码管理',MenuTitle1='비빌번호수정',MenuPath='Systems.frmPassword',keys='【&P】' where MenuTire='080200';";
            Object  valueobj = SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='TBWaimaiList'");
            if (valueobj == null || valueobj is System.DBNull || valueobj.ToString() == "0")
            {
                g = g + "CREATE TABLE 'TBWaimaiList' (";
                // COLLATE NOCASE on the key makes guid values that differ only in ASCII letter
                // case count as the same row.
                g = g + "'guid'  Varchar(50) NOT NULL COLLATE NOCASE ,";
                g = g + "'InputID'  char(12) NOT NULL,";
                g = g + "'Tel'  Varchar(50),";
                g = g + "'Adds'  Nvarchar(100),";
                g = g + "'states' integer,";
                g = g + "'memos'   Nvarchar(200),";
                g = g + "'paotuiNM' Nvarchar(20),";
                g = g + "'paotuiTel' Varchar(50),";
                g = g + "'openID'   Varchar(50),";
                g = g + "'inDate'   datetime,";
                g = g + "'uDate' datetime,";
                g = g + "PRIMARY KEY ('guid' ASC)";
                g = g + ");";
            }
            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }
        private void Get1032()
        {
            string g = "";
            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Rebuilds seven tables — TBConsumList, TBMenuList, TBDiscountType, TBMenberType,
        /// TBSystemConfig, TBEndConsumList and TBPlace — each by rename, create, copy and drop. It
        /// then clears the VPN login and kexian and removes every user except '0000', together with
        /// their grants.
        /// </summary>
        private void Get1031()
        {
            // MSW_IP is overwritten here; Get1070 and Get1071 adjust it again later in the chain.
            TortaVo.Common.Function.ConfigurationDispose.UpdateAppConfig("MSW_IP", "pos-server.example");
            string g = "";
            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            // kexian is added to the end of the old table first. That gives the old TBSystemConfig
            // the same 35 columns, in the same order, as the new one; the last four come from
            // Get1030 and this ALTER.
            if (!dtNew.Columns.Contains("kexian"))
            {
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN kexian int;";
            }

            // Every rebuild in this step copies with select *. Each old table must hold exactly
            // the listed columns in the listed order, because a count mismatch makes SQLite reject
            // the INSERT and values map by position.
            g = g + "alter table TBConsumList RENAME TO TBConsumList_1;";
            g = g + "CREATE TABLE 'TBConsumList' (";
            g = g + "'InputID'  char(12) NOT NULL COLLATE NOCASE ,";
            g = g + "'OrderNo'  integer NOT NULL,";
            g = g + "'MenuID'  integer,";
            g = g + "'SPrice'  numeric,";
            g = g + "'CPrice'  numeric,";
            g = g + "'MPrice'  numeric,";
            g = g + "'Rate'  numeric,";
            g = g + "'BuyTime'  datetime,";
            g = g + "'BuyFlag'  integer,";
            g = g + "'TargetID'  char(12) COLLATE NOCASE ,";
            g = g + "'BuyType'  integer,";
            g = g + "'Counts'  numeric,";
            g = g + "'CountFlag'  integer,";
            g = g + "'States'  integer,";
            g = g + "'InUser'  char(4) COLLATE NOCASE ,";
            g = g + "'TerminalID'  integer,";
            g = g + "'Memos'  nvarchar(200) COLLATE NOCASE ,";
            g = g + "'PlaceID'  char(2) COLLATE NOCASE ,";
            g = g + "'MenuType'  INTEGER,";
            g = g + "'UnitID'  integer,";
            g = g + "'ClassID'  integer,";
            g = g + "PRIMARY KEY ('InputID' ASC, 'OrderNo' ASC)";
            g = g + ");";
            g = g + "insert into TBConsumList(InputID,OrderNo,MenuID,SPrice,CPrice ,MPrice ,Rate ,BuyTime ,BuyFlag ,TargetID ,BuyType ,Counts ,CountFlag ,States ,InUser,TerminalID ,Memos,PlaceID ,MenuType,UnitID ,ClassID) select * from TBConsumList_1;";
            g = g + "drop table TBConsumList_1;";

            g = g + "alter table TBMenuList RENAME TO TBMenuList_1;";
            g = g + "CREATE TABLE 'TBMenuList' (";
            g = g + "'MenuID'  INTEGER NOT NULL,";
            g = g + "'MenuName0'  TEXT(30),";
            g = g + "'MenuName1'  TEXT(30),";
            g = g + "'QueryID'  TEXT(20),";
            g = g + "'MenuImage'  BLOB,";
            g = g + "'ClassID'  INTEGER,";
            g = g + "'UnitID'  INTEGER,";
            g = g + "'SPrice'  REAL(18,2),";
            g = g + "'CPrice'  REAL(18,2),";
            g = g + "'MPrice'  REAL(18,2),";
            g = g + "'Discount'  INTEGER,";
            g = g + "'Rate'  REAL(18,2),";
            g = g + "'OrderID'  INTEGER,";
            g = g + "'RemarkName0'  TEXT(200),";
            g = g + "'RemarkName1'  TEXT(200),";
            g = g + "'IsSale'  INTEGER,";
            g = g + "'PlaceID'  TEXT(20),";
            g = g + "'IsCompo'  INTEGER,";
            g = g + "'IsStock'  INTEGER,";
            g = g + "'AlarmStock'  REAL(18,2),";
            g = g + "'IsDiscount'  INTEGER,";
            g = g + "'IsStop'  INTEGER,";
            g = g + "'IsSeason'  INTEGER,";
            g = g + "'IsService'  INTEGER,";
            g = g + "'IsMCount'  INTEGER,";
            g = g + "'IsShowClient'  INTEGER,";
            g = g + "'UseYn'  INTEGER,";
            g = g + "'Stock'  REAL(18,2),";
            g = g + "'IsHotMenu'  INTEGER,";
            g = g + "PRIMARY KEY ('MenuID')";
            g = g + ");";
            g = g + "insert into TBMenuList(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID  ,UnitID  ,SPrice,CPrice,MPrice,Discount ,Rate,OrderID  ,RemarkName0,RemarkName1,IsSale  ,PlaceID,IsCompo  ,IsStock  ,AlarmStock,IsDiscount,IsStop ,IsSeason,IsService,IsMCount,IsShowClient,UseYn,Stock,IsHotMenu) select * from TBMenuList_1;";
            g = g + "drop table TBMenuList_1;";
            g = g + "alter table TBDiscountType RENAME TO TBDiscountType_1;";
            g = g + "CREATE TABLE 'TBDiscountType' (";
            // DiscountID is AUTOINCREMENT here; Get1050 later rebuilds the table without it.
            g = g + "'DiscountID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
            g = g + "'DiscountName0'  nvarchar(30) COLLATE NOCASE ,";
            g = g + "'DiscountName1'  nvarchar(30) COLLATE NOCASE ,";
            g = g + "'DiscountValue'  numeric,";
            g = g + "'DiscountFlag'  integer,";
            g = g + "'Monday'  INTEGER,";
            g = g + "'Tuesday'  INTEGER,";
            g = g + "'Wednesday'  INTEGER,";
            g = g + "'Thursday'  INTEGER,";
            g = g + "'Friday'  INTEGER,";
            g = g + "'Saturday'  INTEGER,";
            g = g + "'Sunday'  INTEGER,";
            g = g + "'StrDate'  char(4) COLLATE NOCASE ,";
            g = g + "'EndDate'  char(4) COLLATE NOCASE ,";
            g = g + "'OrderID'  integer,";
            g = g + "'IsDefault'  INTEGER,";
            g = g + "'UseYn'  integer";
            g = g + ");";
            g = g + "insert into TBDiscountType(DiscountID,DiscountName0,DiscountName1,DiscountValue,DiscountFlag  ,Monday  ,Tuesday  ,Wednesday  ,Thursday  ,Friday  ,Saturday  ,Sunday  ,StrDate,EndDate,OrderID ,IsDefault ,UseYn) select * from TBDiscountType_1;";
            g = g + "drop table TBDiscountType_1;";
            g = g + "alter table TBMenberType RENAME TO TBMenberType_1;";
            g = g + "CREATE TABLE 'TBMenberType' (";
            g = g + "'MenberTypeID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,";
            g = g + "'MenberTypeName0'  nvarchar(20) COLLATE NOCASE ,";
            g = g + "'MenberTypeName1'  nvarchar(20) COLLATE NOCASE ,";
            g = g + "'IsPoint'  numeric,";
            g = g + "'DefaultPoint'  numeric,";
            g = g + "'IsDiscount'  integer,";
            g = g + "'IsDeposit'  INTEGER";
            g = g + ");";
            g = g + "insert into TBMenberType(MenberTypeID,MenberTypeName0,MenberTypeName1,IsPoint,DefaultPoint,IsDiscount,IsDeposit) select * from TBMenberType_1;";
            g = g + "drop table TBMenberType_1;";
            g = g + "alter table TBSystemConfig RENAME TO TBSystemConfig_1;";
            g = g + "CREATE TABLE 'TBSystemConfig' (";
            g = g + "'ShopID'\tchar(3) COLLATE NOCASE,";
            g = g + "'ShopName'\tnvarchar(20) COLLATE NOCASE,";
            g = g + "'Phone'\tvarchar(20) COLLATE NOCASE,";
            g = g + "'Address'\tnvarchar(50) COLLATE NOCASE,";
            g = g + "'IsChain'\tinteger,";
            g = g + "'ServerIP'\tvarchar(20) COLLATE NOCASE,";
            g = g + "'VpnID'\tvarchar(20) COLLATE NOCASE,";
            g = g + "'VpnPW'\tvarchar(20) COLLATE NOCASE,";
            g = g + "'IsPoint'\tinteger,";
            g = g + "'IsCoupon'\tinteger,";
            g = g + "'IsPointSettle'\tinteger,";
            g = g + "'WriteCardID'\tinteger,";
            g = g + "'IsRounding'\tinteger,";
            g = g + "'CounterPrintWidth'\tinteger,";
            g = g + "'CookPrintWidth'\tinteger,";
            g = g + "'PrintPage0'\tinteger,";
            g = g + "'PrintBack'\tinteger,";
            g = g + "'PrintPage1'\tinteger,";
            g = g + "'PrintType1'\tinteger,";
            g = g + "'IsPrintSend'\tinteger,";
            g = g + "'PrintType2'\tinteger,";
            g = g + "'IsUsePos'\tinteger,";
            g = g + "'IsUseTouch'\tinteger,";
            g = g + "'LoginImage'\tBLOB,";
            g = g + "'MenuImage'\tBLOB,";
            g = g + "'SysImage'\tBLOB,";
            g = g + "'IsDirectly'\tinteger,";
            g = g + "'PrintNumType'\tinteger,";
            g = g + "'StockSale'\tinteger,";
            g = g + "'PrintCook'\tinteger,";
            g = g + "'PrintTag'\tinteger, ";
            g = g + "'SysVersion' Varchar(20), ";
            g = g + "'BaseVersion' Varchar(20), ";
            g = g + "'MemverVersion' Varchar(20), ";
            g = g + "'kexian' int);";
            g = g + "insert into TBSystemConfig(ShopID,\tShopName,Phone,Address,IsChain,ServerIP,VpnID,VpnPW,IsPoint,IsCoupon,IsPointSettle,WriteCardID,IsRounding,CounterPrintWidth,CookPrintWidth,PrintPage0,PrintBack,PrintPage1,PrintType1,IsPrintSend,PrintType2,IsUsePos,IsUseTouch,LoginImage,MenuImage,SysImage,IsDirectly,PrintNumType,StockSale,PrintCook,PrintTag, SysVersion, BaseVersion, MemverVersion, kexian) select * from TBSystemConfig_1;";
            g = g + "drop table TBSystemConfig_1;";
            g = g + "alter table TBEndConsumList RENAME TO TBEndConsumList_1;";
            g = g + "CREATE TABLE 'TBEndConsumList' (";
            g = g + "'InputID'  char(12) NOT NULL COLLATE NOCASE ,";
            g = g + "'OrderNo'  integer NOT NULL,";
            g = g + "'MenuID'  integer,";
            g = g + "'SPrice'  numeric,";
            g = g + "'ZPrice'  numeric,";
            g = g + "'CPrice'  numeric,";
            g = g + "'MPrice'  numeric,";
            g = g + "'Rate'  numeric,";
            g = g + "'BuyTime'  datetime,";
            g = g + "'BuyFlag'  integer,";
            g = g + "'TargetID'  char(12) COLLATE NOCASE ,";
            g = g + "'BuyType'  integer,";
            g = g + "'Counts'  numeric,";
            g = g + "'CountFlag'  integer,";
            g = g + "'InUser'  char(4) COLLATE NOCASE ,";
            g = g + "'TerminalID'  integer,";
            g = g + "'Memos'  nvarchar(200) COLLATE NOCASE ,";
            g = g + "'PlaceID'  char(2) COLLATE NOCASE ,";
            g = g + "'MenuType'  INTEGER,";
            g = g + "'UnitID'  integer,";
            g = g + "'ClassID'  integer,";
            g = g + "'SettleType'  integer,";
            g = g + "PRIMARY KEY ('InputID' ASC, 'OrderNo' ASC)";
            g = g + ");";
            g = g + "insert into TBEndConsumList(InputID,OrderNo,MenuID ,SPrice ,ZPrice ,CPrice ,MPrice ,Rate ,BuyTime ,BuyFlag ,TargetID,BuyType ,Counts ,CountFlag ,InUser ,TerminalID ,Memos,PlaceID,MenuType ,UnitID ,ClassID ,SettleType) select * from TBEndConsumList_1;";
            g = g + "drop table TBEndConsumList_1;";
            g = g + "alter table TBPlace RENAME TO TBPlace_1;";
            g = g + "CREATE TABLE 'TBPlace' (";
            g = g + "'PlaceID'  char(2) NOT NULL COLLATE NOCASE ,";
            g = g + "'PlaceName0'  nvarchar(20) COLLATE NOCASE ,";
            g = g + "'PlaceName1'  nvarchar(20) COLLATE NOCASE ,";
            g = g + "'IsFront'  INTEGER,";
            g = g + "'IsStock'  INTEGER,";
            g = g + "'IsConsume'  INTEGER,";
            g = g + "'Print0'  nvarchar(100) COLLATE NOCASE ,";
            g = g + "'DeliveryID'  varchar(4) COLLATE NOCASE ,";
            g = g + "'OrderID'  integer,";
            g = g + "PRIMARY KEY ('PlaceID' ASC)";
            g = g + ");";
            g = g + "insert into TBPlace(PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) select * from TBPlace_1;";
            g = g + "drop table TBPlace_1;";

            // These resets are unguarded. Each run of this step clears the VPN login and kexian
            // and leaves '0000' as the only user: every other TBUserInfo row and all their
            // TBUserPower rows are deleted.
            g = g + "update TBSystemConfig set VpnID='',VpnPW='',kexian=0;";
            g = g + "update TBProgram set UseYn='0' where SystemFlag=0 and MenuTire='011200';";
            g = g + "update TBUserInfo set PlaceID='01' where UserID='0000';";
            g = g + "delete from TBUserInfo where UserID<>'0000';";
            g = g + "delete from TBUserPower where UserID<>'0000';";

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }
        /// <summary>
        /// Adds SysVersion, BaseVersion and MemverVersion when SysVersion is absent. The last two
        /// are set to '', while SysVersion stays null for existing rows until Get1044 writes it.
        /// </summary>
        private void Get1030()
        {
            string g = "";
            DataTable dtNew = SqlHelper.ExecuteTables("select * from TBSystemConfig");
            if (!dtNew.Columns.Contains("SysVersion"))
            {
                g = "ALTER TABLE TBSystemConfig ADD COLUMN SysVersion Varchar(20);";
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN BaseVersion Varchar(20);";
                g = g + "ALTER TABLE TBSystemConfig ADD COLUMN MemverVersion Varchar(20);";
                g = g + "update TBSystemConfig set BaseVersion='',MemverVersion='';";
            }



            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }

        /// <summary>
        /// Moves the entry at 040600 to 040700 and inserts a stock query entry at 040600. There is
        /// no guard, and the step is reached only from version 1.0.2.6.
        /// </summary>
        private void Get1026()
        {
            // Only rows with SystemFlag '0' are moved, matching the SystemFlag of the row inserted
            // next.
            string g = "update TBProgram set MenuTire='040700' where SystemFlag='0' and MenuTire='040600';";
            g = g + "insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040600','综合库存查询','종합재고조회','StockInfo.TotalStockM','【&T】','0');";

            if (g.Trim().Length > 0)
            {
                SqlHelper.ExecuteNonQuery(g);
            }
        }
    }
}
