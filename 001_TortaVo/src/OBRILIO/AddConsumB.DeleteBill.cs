/*
 * Reverses a settled bill and handles parts of the order and payment screen. The reversal reads a
 * bill's dish rows, member data and combo makeup. Inside one transaction it then adjusts stock,
 * copies the dish rows to an end-consumption table, deletes them and undoes the table, member and
 * card-business totals. After commit it notifies the server, prints kitchen tags and reloads the
 * grids. InsertNewMenu and InsertConsum write newly added dishes inside a caller's transaction,
 * expanding combos into sub-dishes for stock and printing. The rest opens the on-account checkout
 * dialog with a prepared DataSet, reads the scale, shows the WeChat payment panel and drives the
 * customer display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 结账窗口
    /// </summary>
    public partial class AddConsumB : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// 单引号转义，用于字符串字面量
        /// </summary>
        private static string EscapeQuote(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' literal in SQL text
            // or a DataTable.Select filter, both of which read '' as one quote; e.g. O'Brien
            // becomes O''Brien, and null becomes an empty string rather than throwing.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 删除已结账信息
        /// </summary>
        private void DeleteCheckInfo()
        {
            // Exceptions raised before the transaction opens, such as failed reads or no current
            // row in gvMain, land in the outer catch. Nothing has been written at that point.
            try
            {
                //清除库存和让菜数据-------------------------------------
                
                //获取需要清减库存的菜品数据包括临时菜和套菜
                strCom = "SELECT A.MenuID MenuID,A.Counts Counts,A.MenuType MenuType,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName,2 inFlag,'' Memos " +
                    "FROM TBConsumList A " +
                    "LEFT JOIN ViewMenuList AS B ON A.MenuID = B.MenuID " +
                    " WHERE A.InputID='" + EscapeQuote(this.gvMain.CurrentRow.Cells["InputID"].Value.ToString()) + "' AND (A.BuyFlag=1 OR A.BuyFlag=3 OR A.BuyFlag=5 OR A.BuyFlag=6) ";
                // tableS holds only the bill's rows whose BuyFlag is 1, 3, 5 or 6, and only these
                // rows drive the stock adjustment below. Each row carries the constant inFlag 2
                // and an empty Memos so it fits the print table.
                DataTable tableS = SqlHelper.ExecuteTables(strCom);
                // The copy is kept apart from tableS so that sub-dish rows can be appended for
                // printing while tableS is still being looped over for stock.
                DataTable tatemp = tableS.Copy();//此表用来显示让菜标签
                
                // temp takes every dish row of the bill with no BuyFlag filter, so all rows are
                // copied to the end table before the delete removes them.
                DataTable temp = SqlHelper.ExecuteTables("SELECT * FROM TBConsumList WHERE InputID='" + EscapeQuote(this.gvMain.CurrentRow.Cells["InputID"].Value.ToString()) + "'");
                // cardInfo is expected to hold exactly one check-in row; later code reads only
                // Rows[0].
                DataTable cardInfo = SqlHelper.ExecuteTables("select * from TBCheckIn  WHERE InputID='" + EscapeQuote(this.gvMain.CurrentRow.Cells["InputID"].Value.ToString()) + "'");
                //套菜表
                strCom = "SELECT A.MenuID MenuID,A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID";
                // The whole combo makeup table is loaded once here and filtered in memory for each
                // combo, so the loop makes no extra query per dish.
                DataTable subTable = SqlHelper.ExecuteTables(strCom);//套菜子菜的信息
                
                // Every write from here to Commit goes through dbTrans, so stock, archive, delete
                // and member changes are kept or dropped together.
                using (GPConnection conn = new GPConnection())
                {
                    using (GPTransaction dbTrans = new GPTransaction(conn))
                    {
                        try
                        {
                            for (int i = 0; i < tableS.Rows.Count; i++)
                            {

                                // A MenuType of "1" marks a combo: stock is adjusted for each of
                                // its sub-dishes rather than for the combo itself.
                                if (tableS.Rows[i]["MenuType"].ToString() == "1")
                                {
                                    // Selects the makeup rows of this combo from the preloaded
                                    // subTable; EscapeQuote keeps a quote in the MenuID from
                                    // breaking the filter expression.
                                    DataRow[] rowss = subTable.Select("MenuID='" + EscapeQuote(tableS.Rows[i]["MenuID"].ToString()) + "'");
                                    for (int j = 0; j < rowss.Length; j++)
                                    {
                                        // The last SetStockInfo argument passes whether the
                                        // sub-dish has IsStock "1". The direction argument is -1
                                        // here, while InsertNewMenu passes 1 for newly added
                                        // dishes.
                                        if (rowss[j]["IsStock"].ToString() == "1")
                                        {
                                            // The quantity is the sub-dish amount per combo times
                                            // the combo count; e.g. Nums 1.5 with Counts 2 gives
                                            // 3.
                                            this.SetStockInfo(dbTrans, rowss[j]["SubMenuID"].ToString(), Convert.ToDecimal(rowss[j]["Nums"].ToString()) * Convert.ToDecimal(tableS.Rows[i]["Counts"].ToString()), -1, 1);
                                        }
                                        else
                                        {
                                            this.SetStockInfo(dbTrans, rowss[j]["SubMenuID"].ToString(), Convert.ToDecimal(rowss[j]["Nums"].ToString()) * Convert.ToDecimal(tableS.Rows[i]["Counts"].ToString()), -1, 0);
                                        }

                                        // Each sub-dish also gets a row in tatemp with the same
                                        // multiplied count. MenuType is left unset, so the later
                                        // MenuType='1' filter keeps these rows.
                                        DataRow dr = tatemp.NewRow();
                                        dr["MenuID"] = rowss[j]["SubMenuID"].ToString();
                                        dr["MenuName"] = rowss[j]["MenuName"].ToString();
                                        dr["PlaceID"] = rowss[j]["PlaceID"].ToString();
                                        dr["UnitName"] = rowss[j]["UnitName"].ToString();
                                        dr["inFlag"] = "2";
                                        dr["Counts"] = Convert.ToDecimal(rowss[j]["Nums"].ToString()) * Convert.ToDecimal(tableS.Rows[i]["Counts"].ToString());
                                        tatemp.Rows.Add(dr);
                                    }

                                }
                                else
                                {
                                    // Plain dishes adjust stock by their own count, passing the
                                    // same IsStock choice as the sub-dishes.
                                    if (tableS.Rows[i]["IsStock"].ToString() == "1")
                                    {
                                        this.SetStockInfo(dbTrans, tableS.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(tableS.Rows[i]["Counts"].ToString()), -1, 1);
                                    }
                                    else
                                    {
                                        this.SetStockInfo(dbTrans, tableS.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(tableS.Rows[i]["Counts"].ToString()), -1, 0);
                                    }
                                }
                            }

                            #region---------------------插走菜数据---------------
                            // Each dish row is copied into the end table with SettleType fixed to
                            // "3" before the delete further down. The 23 parameters must match the
                            // placeholders of GetInsertTBEndConsumList.
                            for (int i = 0; i < temp.Rows.Count; i++)
                            {
                                GPParameter[] parameter = new GPParameter[23];
                                parameter[0] = new GPParameter("@InputID", temp.Rows[i]["InputID"].ToString());
                                parameter[1] = new GPParameter("@OrderNo", temp.Rows[i]["OrderNo"].ToString());
                                parameter[2] = new GPParameter("@MenuID", temp.Rows[i]["MenuID"].ToString());
                                parameter[3] = new GPParameter("@SPrice", temp.Rows[i]["SPrice"].ToString());
                                parameter[4] = new GPParameter("@ZPrice", temp.Rows[i]["SPrice"].ToString());
                                parameter[5] = new GPParameter("@CPrice", temp.Rows[i]["CPrice"].ToString());
                                parameter[6] = new GPParameter("@MPrice", temp.Rows[i]["MPrice"].ToString());
                                parameter[7] = new GPParameter("@Rate", temp.Rows[i]["Rate"].ToString());
                                // BuyTime is parsed and formatted again so the copy stores it as
                                // yyyy-MM-dd HH:mm:ss whatever the local display format of the
                                // DataTable value.
                                parameter[8] = new GPParameter("@BuyTime", Convert.ToDateTime(temp.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                                parameter[9] = new GPParameter("@BuyFlag", temp.Rows[i]["BuyFlag"].ToString());
                                parameter[10] = new GPParameter("@TargetID", temp.Rows[i]["TargetID"].ToString());
                                parameter[11] = new GPParameter("@BuyType", temp.Rows[i]["BuyType"].ToString());
                                parameter[12] = new GPParameter("@Counts", temp.Rows[i]["Counts"].ToString());
                                parameter[13] = new GPParameter("@CountFlag", temp.Rows[i]["CountFlag"].ToString());
                                parameter[14] = new GPParameter("@InUser", temp.Rows[i]["InUser"].ToString());
                                parameter[15] = new GPParameter("@TerminalID", temp.Rows[i]["TerminalID"].ToString());
                                parameter[16] = new GPParameter("@Memos", temp.Rows[i]["Memos"].ToString());
                                parameter[17] = new GPParameter("@PlaceID", temp.Rows[i]["PlaceID"].ToString());
                                parameter[18] = new GPParameter("@MenuType", temp.Rows[i]["MenuType"].ToString());
                                parameter[19] = new GPParameter("@UnitID", temp.Rows[i]["UnitID"].ToString());
                                parameter[20] = new GPParameter("@ClassID", temp.Rows[i]["ClassID"].ToString());
                                parameter[21] = new GPParameter("@SettleType", "3");
                                parameter[22] = new GPParameter("@MenuName", temp.Rows[i]["MenuName"].ToString());
                                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBEndConsumList(), parameter);

                            }
                            #endregion


                            #region------------------删除已结账数据-------------
                            //删除已结账的菜品表
                            strCom = "DELETE FROM TBConsumList WHERE InputID=@InputID";
                            // The delete runs only after every row has been copied above; swapping
                            // the two steps would leave nothing to copy.
                            SqlHelper.ExecuteNonQuery(dbTrans, strCom, new GPParameter[] { new GPParameter("@InputID", this.gvMain.CurrentRow.Cells["InputID"].Value.ToString()) });
                            // The check-in row is kept but flagged with IsSettle=1,
                            // ReceivedCash=0, SettleType=3 and UpState=0.
                            SqlHelper.ExecuteNonQuery(dbTrans, "UPDATE TBCheckIn SET IsSettle=1,ReceivedCash=0,SettleType=3,UpState=0 WHERE InputID=@InputID", new GPParameter[] { new GPParameter("@InputID", this.gvMain.CurrentRow.Cells["InputID"].Value.ToString()) });
                            //还原服务台信息
                            this.strCom = "UPDATE TBTableList SET Amount=Amount-@Amount WHERE TableID=@TableID";
                            // Takes this bill's ConsumPrice back off the running Amount of the
                            // table whose ID is id_; e.g. Amount 300 with a 120 bill leaves 180.
                            SqlHelper.ExecuteNonQuery(dbTrans, strCom, new GPParameter[] { new GPParameter("@Amount", Convert.ToDecimal(this.gvMain.CurrentRow.Cells["ConsumPrice"].Value.ToString())), new GPParameter("@TableID", this.id_) });
                            
                            // pfeng and amoneyS collect the point and money changes reported to
                            // the server after commit. Both stay 0 when nothing about the member
                            // is undone.
                            decimal pfeng = new decimal(0);//猜兑奖分
                            decimal amoneyS = new decimal(0);//消费加钱

                            //-----------------还原会员信息--------------------------
                            if (cardInfo.Rows[0]["PointNum"].ToString().Trim() != "0")
                            {
                                this.strCom = "UPDATE TBMenberInfo SET Point=Point-@Point,States='U' WHERE MenberID=@MenberID";
                                SqlHelper.ExecuteNonQuery(dbTrans, this.strCom, new GPParameter[] { new GPParameter("@Point", Convert.ToDecimal(cardInfo.Rows[0]["PointNum"].ToString().Trim())), new GPParameter("@MenberID", cardInfo.Rows[0]["MenberID"].ToString().Trim()) });
                                pfeng = Convert.ToDecimal(cardInfo.Rows[0]["PointNum"].ToString().Trim()) * -1;
                            }
                            if (cardInfo.Rows[0]["ReceivedCard"].ToString().Trim() != "0")
                            {
                                // This flag lookup runs through SqlHelper.ExecuteScalar without
                                // dbTrans. If no row matches, obj is null, ToString throws, and
                                // the catch below rolls the whole reversal back.
                                object obj = SqlHelper.ExecuteScalar("select Flag from TBCardBusiness where  InputID='" + EscapeQuote(this.gvMain.CurrentRow.Cells["InputID"].Value.ToString().Trim()) + "' AND (Flag=3 or Flag = 5)");
                                // With flag 3 the card amount is added back to the member's Amount
                                // and recorded in amoneyS. With the other flag it goes to Point
                                // instead and is added to pfeng; e.g. -20 plus 50 gives 30.
                                if (obj.ToString() == "3")//消费
                                {

                                    this.strCom = "UPDATE TBMenberInfo SET Amount=Amount+@Received,States='U' WHERE MenberID=@MenberID";
                                    amoneyS = Convert.ToDecimal(cardInfo.Rows[0]["ReceivedCard"].ToString().Trim());
                                }
                                else//充值
                                {
                                    this.strCom = "UPDATE TBMenberInfo SET Point=Point+@Received,States='U' WHERE MenberID=@MenberID";
                                    pfeng = pfeng + Convert.ToDecimal(cardInfo.Rows[0]["ReceivedCard"].ToString().Trim());
                                }

                                // One statement serves both branches, since only strCom differs
                                // and both take @Received and @MenberID.
                                SqlHelper.ExecuteNonQuery(dbTrans, this.strCom, new GPParameter[] { new GPParameter("@Received", Convert.ToDecimal(cardInfo.Rows[0]["ReceivedCard"].ToString().Trim())), new GPParameter("@MenberID", cardInfo.Rows[0]["MenberID"].ToString().Trim()) });
                            }

                            // The bill's card-business rows with flag 3 or 5 are deleted whether
                            // or not a member amount was undone above.
                            this.strCom = "DELETE FROM TBCardBusiness WHERE InputID=@InputID AND (Flag=3 or Flag = 5)";
                            SqlHelper.ExecuteNonQuery(dbTrans, this.strCom, new GPParameter[] { new GPParameter("@InputID", this.gvMain.CurrentRow.Cells["InputID"].Value.ToString().Trim()) });
                            #endregion
                            // Commit comes before the server call, so the server is told only
                            // about a reversal already saved locally.
                            dbTrans.Commit();

                            // The server call is made only when something about the member
                            // changed. Its payload joins VPN_ID, MenberID, pfeng, amoneyS and
                            // InputID with '≌', e.g. "…≌M01≌30≌0≌123".
                            if (pfeng != 0 || amoneyS != 0)
                            {
                                this.gf.delServerMemberConsum(ParamInfo.VPN_ID + "≌" + cardInfo.Rows[0]["MenberID"].ToString().Trim() + "≌" + pfeng.ToString() + "≌" + amoneyS.ToString() + "≌" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure anywhere inside undoes all writes. Returning here skips
                            // the tag printing and grid refresh below.
                            dbTrans.Rollback();
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }
                }

                // Drops the combo rows themselves from the print table, leaving the plain dishes
                // and the sub-dish rows added above. The matches are gathered first because rows
                // can't be removed from a live Select loop.
                DataRow[] ds = tatemp.Select("MenuType='1'");
                for (int i = 0; i < ds.Length; i++)
                {
                    tatemp.Rows.Remove(ds[i]);
                }
                tatemp.AcceptChanges();

                // Prints the kitchen tags for the removed dishes with the table text, table ID,
                // bill ID and the memo kept in btnMemo.Tag.
                this.PrintCookDelConsumTag(tatemp, false, this.txtTable.Text, this.id_, this.gvMain.CurrentRow.Cells["InputID"].Value.ToString(),  "", this.btnMemo.Tag.ToString());

                // Reloads the bill list and the menu and resets the pending-dish grid, so the
                // screen shows the reversal just saved.
                GetConsumMain();
                GetMenuList(txtID.Text);
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 插入新增的菜品
        /// </summary>
        /// <param name="dbTrans"></param>
        /// <param name="inputID"></param>
        private int InsertNewMenu(GPTransaction dbTrans, string inputID, int orderNum, DateTime inTime)
        {
            // dtPrint is replaced by a copy of dtConsum just below. dtConsum itself is not changed
            // while rows are expanded and removed.
            DataTable dtPrint = this.CreatePrintTable(2);//打印菜品明细
            DataTable dsPrintS = this.CreatePrintTable(2);//打菜厨房标签
            try
            {
                dtPrint = this.dtConsum.Copy();
                // Rows with ClassID=2 and InFlag=1 are handled first: each is written and then
                // swapped in dtPrint for its sub-dish rows.
                DataRow[] rowsT = dtPrint.Select("ClassID=2 AND InFlag=1");
                DataTable tabletemp = new DataTable();
                if (rowsT.Length > 0)
                {
                    for (int k = 0; k < rowsT.Length; k++)
                    {
                        // Each written row gets the next order number. The count flag is 0 when
                        // BuyFlag is "3" and 1 otherwise, as in the second pass.
                        orderNum++;
                        if (rowsT[k]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(dbTrans, rowsT[k], inputID, orderNum, inTime, 0);
                        }
                        else
                        {
                            InsertConsum(dbTrans, rowsT[k], inputID, orderNum, inTime, 1);
                        }
                        // One makeup query runs per such row, returning its sub-dishes with name,
                        // place, IsStock and unit.
                        this.strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID " +
                        " WHERE A.MenuID='" + EscapeQuote(rowsT[k]["MenuID"].ToString()) + "'";
                        tabletemp = SqlHelper.ExecuteTables(this.strCom);
                        for (int j = 0; j < tabletemp.Rows.Count; j++)
                        {
                            DataRow dr = dtPrint.NewRow();
                            dr["MenuID"] = tabletemp.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = tabletemp.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = tabletemp.Rows[j]["PlaceID"].ToString();
                            dr["IsStock"] = tabletemp.Rows[j]["IsStock"].ToString();
                            dr["BuyFlagName"] = rowsT[k]["BuyFlagName"].ToString();
                            dr["BuyFlag"] = rowsT[k]["BuyFlag"].ToString();
                            dr["Memos"] = rowsT[k]["Memos"].ToString();
                            dr["UnitName"] = tabletemp.Rows[j]["UnitName"].ToString();
                            // Sub-dish rows get MenuType "1" and InFlag copied from the parent, so
                            // the second pass adjusts their stock but doesn't write them to the
                            // dish list.
                            dr["MenuType"] = "1";
                            dr["InFlag"] = rowsT[k]["InFlag"].ToString();
                            // The sub-dish count is the makeup amount times the parent count; e.g.
                            // Nums 2 with Counts 3 gives 6.
                            dr["Counts"] = Convert.ToDecimal(tabletemp.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(rowsT[k]["Counts"].ToString());
                            dr["OrderNo"] = rowsT[k]["OrderNo"].ToString();
                            dtPrint.Rows.Add(dr);
                        }
                        // Removing the parent after writing it keeps the second pass from writing
                        // it again, and keeps it off the kitchen tag, where its sub-dishes appear
                        // instead.
                        dtPrint.Rows.Remove(rowsT[k]);
                    }
                }
                // The second pass covers all remaining InFlag=1 rows: plain dishes plus the
                // sub-dish rows just added.
                rowsT = dtPrint.Select("InFlag=1");
                for (int i = 0; i < rowsT.Length; i++)
                {
                    // Only MenuType "0" rows are written here, so sub-dishes with "1" affect stock
                    // and printing but get no dish-list row or order number.
                    if (rowsT[i]["MenuType"].ToString().Trim() == "0")
                    {
                        orderNum++;
                        if (rowsT[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(dbTrans, rowsT[i], inputID, orderNum, inTime, 0);
                        }
                        else
                        {
                            InsertConsum(dbTrans, rowsT[i], inputID, orderNum, inTime, 1);
                        }
                    }
                    // Every InFlag=1 row adjusts stock with direction 1; the last argument passes
                    // whether IsStock is "1".
                    if (rowsT[i]["IsStock"].ToString() == "1")
                    {
                        SetStockInfo(dbTrans, rowsT[i]["MenuID"].ToString(), Convert.ToDecimal(rowsT[i]["Counts"].ToString()), 1, 1);
                    }
                    else
                    {
                        SetStockInfo(dbTrans, rowsT[i]["MenuID"].ToString(), Convert.ToDecimal(rowsT[i]["Counts"].ToString()), 1, 0);
                    }

                }
              
                // The kitchen tag is printed with the text "即起" as its serve mode. Printing
                // happens before the caller's transaction is committed.
                this.PrintCookAddConsumTag(dtPrint, false, this.txtTable.Text, this.id_, inputID, "即起", this.btnMemo.Tag.ToString());
                // Returns the last order number used; e.g. starting at 5 with two written rows it
                // returns 7, so later inserts can continue the numbering.
                return orderNum;
            }
            catch (Exception ex)
            {
                // The exception goes back to the caller, which owns dbTrans and decides whether to
                // roll back.
                throw ex;
            }

        }

        /// <summary>
        /// 插入菜品
        /// </summary>
        /// <param name="dbTrans"></param>
        /// <param name="dr"></param>
        /// <param name="inputID"></param>
        private void InsertConsum(GPTransaction dbTrans, DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag)
        {
            try
            {
                // The 22 parameters must match the placeholders of GetInsertTBConsumList. BuyType
                // is fixed to "0", TerminalID to "0" and InUser to the logged-in user.
                GPParameter[] parameterP = new GPParameter[22];
                parameterP[0] = new GPParameter("@InputID", inputID);
                parameterP[1] = new GPParameter("@OrderNo", orderNum);
                parameterP[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                parameterP[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                parameterP[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                parameterP[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                parameterP[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                // BuyTime is the inTime passed in rather than anything stored in the row, so all
                // dishes of one insert share one time.
                parameterP[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                parameterP[8] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                parameterP[9] = new GPParameter("@TargetID", dr["TargetID"].ToString());
                parameterP[10] = new GPParameter("@BuyType", "0");
                parameterP[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                parameterP[12] = new GPParameter("@CountFlag", countFlag);
                // The displayed state text is mapped to codes 1 to 4. Any other text, including
                // empty, is stored as 1.
                if (dr["States"].ToString() == "已点") parameterP[13] = new GPParameter("@States", "1");
                else if (dr["States"].ToString() == "入厨") parameterP[13] = new GPParameter("@States", "2");
                else if (dr["States"].ToString() == "出品") parameterP[13] = new GPParameter("@States", "3");
                else if (dr["States"].ToString() == "上菜") parameterP[13] = new GPParameter("@States", "4");
                else parameterP[13] = new GPParameter("@States", "1");

                parameterP[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                parameterP[15] = new GPParameter("@TerminalID", "0");
                parameterP[16] = new GPParameter("@Memos", dr["Memos"].ToString());
                // PlaceID may be a comma-separated list. With more than one entry the current
                // terminal's PLACE_ID is used; otherwise the single value, or "" when the field is
                // empty.
                string[] itemS = dr["PlaceID"].ToString().Split(',');
                string PlaceIDS = "";
                if (itemS.Length > 1)
                {
                    parameterP[17] = new GPParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    parameterP[17] = new GPParameter("@PlaceID", itemS[0]);
                }
                PlaceIDS = parameterP[17].getVal().ToString();
                parameterP[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                parameterP[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                parameterP[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                parameterP[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), parameterP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 挂账
        /// </summary>
        private void btnCardAdd_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime tempTime = this.gf.GetServerTime();
                decimal sum = new decimal(0);
                // SHOW_FLAG 1 blocks this button outright. Otherwise an empty gvConsum also stops
                // it, so the dialog below always gets at least one dish row.
                if (SHOW_FLAG == 1)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (gvConsum.Rows.Count == 0)
                    {
                        MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                
                #region-------------------计算金额总计-------------
                decimal MPriceD = new decimal(0);
                decimal CPriceD = new decimal(0);
                // The loop indexes gvConsum by the same i as dtConsum, so the grid must show
                // dtConsum's rows in the same order and count.
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    MPriceD = MPriceD + Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    //成本
                    CPriceD = CPriceD + (Convert.ToDecimal(dtConsum.Rows[i]["MPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]));

                    // sum adds up the Price cells of the grid; e.g. rows of 30 and 45.5 give 75.5,
                    // which becomes ConsumPrice of the prepared check-in row.
                    sum = sum + Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);


                }

                #endregion
                DataSet data = new DataSet();



                #region---------------------结账界面所需的台卡信息---------------------------

                // Querying InputID '-1' returns an empty table that still has the TBCheckIn
                // columns, so the row below can be built with the right schema.
                DataTable cardInfo = SqlHelper.ExecuteTables("select * from tbcheckin where inputid='-1'");
                cardInfo.TableName = "tbCheckIn";
                // The prepared row carries InputID "0", IsSettle "0", SettleType "5", StrTime and
                // EndTime from server time, and zero or empty values for every discount and
                // payment field.
                DataRow drC = cardInfo.NewRow();
                drC["InputID"] = "0";
                drC["CheckInFlag"] = "0";
                drC["TableID"] = this.id_;
                drC["GuestCount"] = "1";

                // The GuestCount of "1" set just above is overwritten here with the text of
                // txtMan.
                drC["GuestCount"] = txtMan.Text;
                drC["GuestName"] = "";
                drC["StrTime"] = tempTime.ToString("yyyy-MM-dd HH:mm:ss");
                drC["StrUserID"] = ParamInfo.USER_ID;
                drC["StrPlaceID"] = ParamInfo.PLACE_ID;
                drC["StrCounterID"] = ParamInfo.COUNTER_ID;
                drC["GroupID"] = "";
                drC["ConsumPrice"] = sum;
                drC["BaseConsume"] = "0";
                drC["Service"] = "0";
                drC["Rate"] = "0";
                drC["SumShould"] = "0";
                drC["CardDisCount"] = "0";
                drC["DisCountType"] = "0";
                drC["DisCountCard"] = "";
                drC["PointCard"] = "";
                drC["PointNum"] = "0";
                drC["SuiyiDisCount"] = "0";
                drC["DJDisCount"] = "0";
                drC["ReceivedCard"] = "0";
                drC["MenberID"] = "";
                drC["CardID"] = "";
                drC["ReceivedTicket"] = "0";
                drC["ReceivedIC"] = "0";
                drC["ICCardNO"] = "";
                drC["ReceivedCredit"] = "0";
                drC["CompanyID"] = "";
                drC["IsSettle"] = "0";
                drC["SettleType"] = "5";
                drC["ReceivedCash"] = "0";
                drC["SumCost"] = "0";
                drC["MPrice"] = "0";
                drC["Memos"] = "先付款手动结账";
                drC["EndTime"] = tempTime.ToString("yyyy-MM-dd HH:mm:ss");
                drC["EndWorkTime"] = "";
                drC["EndUserID"] = "";
                drC["EndPlaceID"] = "";
                drC["EndCounterID"] = "0";
                drC["EndOrderID"] = "0";
                drC["Invoice"] = "0";


                cardInfo.Rows.Add(drC);
                // CheckOutB receives a copy of the pending dishes named TBConsumList and the
                // prepared row named tbCheckIn, plus the selected payment index as a string.
                DataTable consTable = dtConsum.Copy();
                consTable.TableName = "TBConsumList";
                data.Tables.Add(consTable);
                data.Tables.Add(cardInfo);




                #endregion



                //进入挂账界面
                if (new CheckOutB(data, cmbZhifu.SelectedIndex.ToString()).ShowDialog() == DialogResult.OK)
                {
                    // Only after the dialog returns OK is the bill list reloaded with the table's
                    // unsettled bills, newest InputID first. Saoma shows '领餐通知' only for bills
                    // whose GuestName is not empty.
                    strCom = "SELECT case GuestName when '' then '' else  '领餐通知' end Saoma ,InputID,StrTime,'删除' DelMenu,GuestCount,ConsumPrice,ReceivedCash FROM TBCheckIn  WHERE TableID='" + EscapeQuote(Convert.ToString(this.id_)) + "' AND IsSettle<>1 ORDER BY InputID DESC";
                    DataTable test2 = SqlHelper.ExecuteTables(this.strCom);
                    this.gvMain.DataSource = test2;
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                    // Resetting the dish table and SHOW_FLAG to 0 leaves the form ready for the
                    // next order.
                    SHOW_FLAG = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPriceF_TextChanged(object sender, EventArgs e)
        {
            // Change is received minus due, to one decimal, e.g. 100 - 86.5 gives 13.5. It is
            // updated only when both boxes hold numbers.
            decimal priceF, priceY;
            if (decimal.TryParse(this.txtPriceF.Text, out priceF) && decimal.TryParse(this.txtPriceY.Text, out priceY))
                txtPriceL.Text = (priceF - priceY).ToString("0.0");
            // The received amount goes to the customer display as raw text, and only when KEXIAN
            // is not "0" and strFlag is 0.
            if (TortaVo.Common.Function.ParamInfo.KEXIAN != "0" && strFlag==0)
            {
                disliay.DispiayType = CustomerDispiayType.Recive;
                disliay.DisplayData(this.txtPriceF.Text);
            
            }
        }





        /// <summary>
        /// 退出---------------
        /// </summary>
        private void AddConsumB_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The listener is stopped when the form closes. The customer display then shows the
            // last change text if KEXIAN is not "0".
            listener.Stop();
            if (TortaVo.Common.Function.ParamInfo.KEXIAN != "0")
            {
                disliay.DispiayType = CustomerDispiayType.Change;
                disliay.DisplayData(this.txtPriceL.Text);
            }
        }
   

        private void btnZhong_Click(object sender, EventArgs e)
        {
            // A CHENG_PORT of "0" means no scale port is set, so no weighing dialog is opened.
            if (ParamInfo.CHENG_PORT == "0")
            {
                this.ShowMsg("未发现电子秤，请到正确设定电子秤的端口号！");
            }
            else
            {
                // The button is disabled while ChengZhong is shown modally and is enabled again on
                // both outcomes.
                btnZhong.Text = "正在获取重量中..";
                btnZhong.Enabled = false;
                ChengZhong frmShow = new ChengZhong();
                if (frmShow.ShowDialog() == DialogResult.OK)
                {
                    // On OK the weight is read from ParamInfo.ZHONG_LIANG, so ChengZhong must have
                    // stored it there before closing.
                    this.txtNum.Text = ParamInfo.ZHONG_LIANG;
                    this.btnZhong.Text = "秤重(F6)";
                    btnZhong.Enabled = true;
                }
                else
                {
                    this.ShowMsg("电子秤重量获取失败！");
                    this.btnZhong.Text = "秤重(F6)";
                    btnZhong.Enabled = true;
                }
            }
        }

        private void btnZhong1_Click(object sender, EventArgs e)
        {
            // Same flow as btnZhong_Click, but the weight goes into txtNumP and the label returns
            // to the text without the F6 hint.
            if (ParamInfo.CHENG_PORT == "0")
            {
                this.ShowMsg("未发现电子秤，请到正确设定电子秤的端口号！");
            }
            else
            {
                btnZhong.Text = "正在获取重量中..";
                btnZhong.Enabled = false;
                ChengZhong frmShow = new ChengZhong();
                if (frmShow.ShowDialog() == DialogResult.OK)
                {
                    this.txtNumP.Text = ParamInfo.ZHONG_LIANG;
                    this.btnZhong.Text = "秤重";
                    btnZhong.Enabled = true;
                }
                else
                {
                    this.ShowMsg("电子秤重量获取失败！");
                    this.btnZhong.Text = "秤重";
                    btnZhong.Enabled = true;
                }
            }
        }

        //微信支付按钮
        private void btnWX_Click(object sender, EventArgs e)
        {
            // The WeChat panel opens only when there are pending dishes to pay for.
            if (this.gvConsum.Rows.Count == 0)
            {
                this.ShowMsg("未发现新增的菜品信息！");
                return;
            }


            // With JIEZHANG_QRCODE "1" the panel is shown without the static image. This needs
            // LOGIN_GUBUM to be 3; otherwise the registration dialog opens and nothing else
            // happens.
            if (ParamInfo.JIEZHANG_QRCODE == "1")
            {

                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                       this.ShowMsg("因未申请网络认证，不能使用此功能！"); 
                    Register rist = new Register();
                    rist.ShowDialog();
                    return;
                
                }
                else
                {
                    this.lbPayTitle.Text = "微信支付";
                    WxImg.Visible = false;

                    // The shorter 512x210 panel has no image area. The amount box is prefilled
                    // with the amount due and fully selected so typing replaces it.
                    this.pnlWX.Size = new Size(512, 210);
                    this.pnlWX.Visible = true;
                    this.txtTM.Text = "";
                    this.lbPayTitle.Text = "微信支付";
                    this.WXYS.Text = this.txtPriceY.Text;
                    this.WXZF.Text = this.WXYS.Text;
                    this.WXZF.Enabled = true;
                    this.WXZF.Focus();
                    this.WXZF.Select(0, this.WXZF.Text.Length);
                    return;
                
                }
               



            }
            // The image path is relative, so the file is looked up in the process's current
            // working directory.
            if (!File.Exists("WEIXIN_ZHIFU_QRCODE.jpg"))
            {
                this.ShowMsg("请设定微信支付二维码！");
                return;
            }

            this.lbPayTitle.Text = "微信支付";
            WxImg.Load("WEIXIN_ZHIFU_QRCODE.jpg");
            WxImg.Visible = true;
            // The taller 512x320 panel makes room for the loaded image, and WXOK is moved to
            // 14,260 below it.
            WXOK.Left = 14;
            WXOK.Top = 260;
            this.pnlWX.Size = new Size(512, 320);
            this.pnlWX.Visible = true;
            this.txtTM.Text = "";
            this.lbPayTitle.Text = "微信支付";
            this.WXYS.Text = this.txtPriceY.Text;
            // The paid amount starts equal to the due amount copied from txtPriceY and is selected
            // in full for quick editing.
            this.WXZF.Text = this.WXYS.Text;
            this.WXZF.Enabled = true;
            this.WXZF.Focus();
            this.WXZF.Select(0, this.WXZF.Text.Length);

        }
    }
}
