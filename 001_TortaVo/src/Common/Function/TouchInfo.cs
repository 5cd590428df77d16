using System;
using System.Data;
using TortaVo.Common.Controls;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 点菜终端业务逻辑类: what the ordering terminals on the LAN ask of the POS through
    /// SocketManager ("1" order, "2" return, "3" bill). It does for them what PosInfo does for the
    /// handheld (DC, TC, ZDCX), with the shared pieces of BaseForm and GlovalFunction.
    /// Order:  TableID|UserID|MenuID︴Counts︴Memos︴CountFlag﹏...﹏ (the dish list of the app orders;
    ///         CountFlag 0 is a gift); the table must be open.
    /// Return: InputID (12 characters) + OrderNo of the ordered line, and the number to return.
    /// Bill:   "3" + InputID≌Amount, then for each line ⊥OrderNo≌MenuName≌SPrice≌Counts≌BuyFlag.
    /// </summary>
    public class TouchInfo : BaseForm
    {
        /// <summary>
        /// 检查当前状态: a free table whose booking is still to come shows as booked again.
        /// </summary>
        public void CheckState()
        {
            DataTable dt = SqlHelper.ExecuteTables("SELECT TableID FROM TBTableList WHERE TableState=1");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gf.SetBookingId(dt.Rows[i]["TableID"].ToString(), "1");
            }
        }

        /// <summary>
        /// 点菜: writes the dishes onto the open table's bill, takes them from stock and prints the
        /// kitchen tickets. Returns the number of dishes ordered; 0 when the table is not open or a
        /// dish is unknown or sold out.
        /// </summary>
        public int AddConsum(string data)
        {
            string[] prm = data.Split('|');
            string tableID = prm[0];
            string uid = prm[1];
            string[] dishes = prm[2].Split('﹏');

            DataTable tbTable = SqlHelper.ExecuteTables("SELECT InputID,TableName0 FROM TBTableList WHERE TableID=@TableID AND (TableState=2 OR TableState=5)", new GPParameter("@TableID", tableID));
            if (tbTable.Rows.Count == 0 || tbTable.Rows[0]["InputID"].ToString() == "")
            {
                return 0;
            }
            string inputID = tbTable.Rows[0]["InputID"].ToString();
            DateTime inTime = gf.GetServerTime();

            DataTable tbMenu = new DataTable();
            decimal amount = 0;
            for (int i = 0; i < dishes.Length - 1; i++)
            {
                string[] dish = dishes[i].Split('︴');
                string buyFlag = dish[3] == "0" ? "3" : "1";
                strCom = "SELECT 1 States,MenuID,MenuName0 MenuName,SPrice,@Counts Counts,SPrice*@Counts*@CountFlag Price,@BuyFlag BuyFlag,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=@BuyFlag) BuyFlagName,UnitName0 UnitName,ClassName0 ClassName,@InUser InUser,UnitID,ClassID,CPrice,MPrice,Rate,PlaceID,1 InFlag,@Memos Memos,'' TargetID,0 OrderNo,IsStock,IsCompo MenuType,@CountFlag CountFlag FROM ViewMenuList WHERE MenuID=@MenuID AND ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0";
                DataTable dt = SqlHelper.ExecuteTables(strCom, new GPParameter("@Counts", Convert.ToDecimal(dish[1], System.Globalization.CultureInfo.InvariantCulture)), new GPParameter("@CountFlag", dish[3] == "0" ? 0 : 1),
                    new GPParameter("@BuyFlag", buyFlag), new GPParameter("@InUser", uid), new GPParameter("@Memos", dish[2]), new GPParameter("@MenuID", dish[0]));
                if (dt.Rows.Count == 0)
                {
                    return 0;
                }
                amount += Convert.ToDecimal(dt.Rows[0]["Price"]);
                tbMenu.Merge(dt);
            }
            if (tbMenu.Rows.Count == 0)
            {
                return 0;
            }

            using (GPConnection conn = new GPConnection())
            {
                using (GPTransaction tran = new GPTransaction(conn))
                {
                    try
                    {
                        int orderNum = gf.GetMaxOrderNum(inputID);
                        // 套餐: the set meal is one line of the bill; its dishes go to stock and kitchen.
                        DataRow[] drs = tbMenu.Select("ClassID=2");
                        for (int i = 0; i < drs.Length; i++)
                        {
                            orderNum++;
                            InsertConsum(tran, drs[i], inputID, orderNum, inTime);
                            DataTable tbSub = SqlHelper.ExecuteTables("SELECT A.SubMenuID,A.Nums,B.MenuName0 MenuName,B.PlaceID,B.IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList B ON A.SubMenuID=B.MenuID WHERE A.MenuID=@MenuID", new GPParameter("@MenuID", drs[i]["MenuID"].ToString()));
                            for (int k = 0; k < tbSub.Rows.Count; k++)
                            {
                                DataRow dr = tbMenu.NewRow();
                                dr.ItemArray = drs[i].ItemArray;
                                dr["MenuID"] = tbSub.Rows[k]["SubMenuID"].ToString();
                                dr["MenuName"] = tbSub.Rows[k]["MenuName"].ToString();
                                dr["PlaceID"] = tbSub.Rows[k]["PlaceID"].ToString();
                                dr["IsStock"] = tbSub.Rows[k]["IsStock"].ToString();
                                dr["UnitName"] = tbSub.Rows[k]["UnitName"].ToString();
                                dr["MenuType"] = "1";
                                dr["Counts"] = Convert.ToDecimal(tbSub.Rows[k]["Nums"]) * Convert.ToDecimal(drs[i]["Counts"]);
                                dr["OrderNo"] = orderNum;
                                tbMenu.Rows.Add(dr);
                            }
                            tbMenu.Rows.Remove(drs[i]);
                        }
                        for (int i = 0; i < tbMenu.Rows.Count; i++)
                        {
                            if (tbMenu.Rows[i]["MenuType"].ToString().Trim() == "0")
                            {
                                orderNum++;
                                tbMenu.Rows[i]["OrderNo"] = orderNum;
                                InsertConsum(tran, tbMenu.Rows[i], inputID, orderNum, inTime);
                            }
                            SetStockInfo(tran, tbMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(tbMenu.Rows[i]["Counts"]), 1, tbMenu.Rows[i]["IsStock"].ToString() == "1" ? 1 : 0);
                        }
                        SqlHelper.ExecuteNonQuery(tran, "UPDATE TBTableList SET Amount=Amount+@Amount WHERE TableID=@TableID", new GPParameter("@Amount", amount), new GPParameter("@TableID", tableID));
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        throw ex;
                    }
                }
            }
            PrintCookAddConsumTag(tbMenu, false, tbTable.Rows[0]["TableName0"].ToString(), tableID, inputID, "即起", "");
            return dishes.Length - 1;
        }

        /// <summary>
        /// 退菜: books counts of the ordered line (InputID + OrderNo) back as a returned line, puts
        /// them back into stock, lowers the table's amount and prints the return slip. Returns the
        /// bill's InputID.
        /// </summary>
        public string InsertDelMenu(string data, int counts)
        {
            string inputID = data.Substring(0, 12);
            DataTable tbConsum = SqlHelper.ExecuteTables("SELECT InputID,MenuID,MenuName,SPrice,CPrice,MPrice,Rate,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT UnitName0 FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,(SELECT IsStock FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsStock,(SELECT TableID FROM TBTableList WHERE InputID=TBConsumList.InputID) TableID,(SELECT TableName0 FROM TBTableList WHERE InputID=TBConsumList.InputID) TableName FROM TBConsumList WHERE InputID=@InputID AND OrderNo=@OrderNo",
                new GPParameter("@InputID", inputID), new GPParameter("@OrderNo", data.Substring(12)));
            if (tbConsum.Rows.Count == 0 || tbConsum.Rows[0]["TableID"].ToString() == "")
            {
                throw new Exception("菜品信息无效，退菜失败！");
            }
            DataRow dr = tbConsum.Rows[0];
            object left = SqlHelper.ExecuteScalar("SELECT SUM(Counts*CountFlag) FROM TBConsumList WHERE InputID=@InputID AND MenuID=@MenuID", new GPParameter("@InputID", inputID), new GPParameter("@MenuID", dr["MenuID"].ToString()));
            if (counts <= 0 || left is DBNull || Convert.ToDecimal(left) < counts)
            {
                throw new Exception("退菜失败，退单数量不能大于点单数量！");
            }
            DateTime inTime = gf.GetServerTime();

            using (GPConnection conn = new GPConnection())
            {
                using (GPTransaction tran = new GPTransaction(conn))
                {
                    try
                    {
                        GPParameter[] parm = new GPParameter[22];
                        parm[0] = new GPParameter("@InputID", inputID);
                        parm[1] = new GPParameter("@OrderNo", gf.GetMaxOrderNum(inputID) + 1);
                        parm[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                        parm[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                        parm[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                        parm[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                        parm[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                        parm[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        parm[8] = new GPParameter("@BuyFlag", "2");
                        parm[9] = new GPParameter("@TargetID", "");
                        parm[10] = new GPParameter("@BuyType", "0");
                        parm[11] = new GPParameter("@Counts", counts);
                        parm[12] = new GPParameter("@CountFlag", "-1");
                        parm[13] = new GPParameter("@States", "1");
                        parm[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                        parm[15] = new GPParameter("@TerminalID", "0");
                        parm[16] = new GPParameter("@Memos", dr["Memos"].ToString());
                        parm[17] = new GPParameter("@PlaceID", dr["PlaceID"].ToString());
                        parm[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                        parm[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                        parm[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                        parm[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                        SqlHelper.ExecuteNonQuery(tran, GetInsertTBConsumList(), parm);

                        if (dr["MenuType"].ToString() == "1")
                        {
                            DataTable tbSuit = SqlHelper.ExecuteTables("SELECT SubMenuID,Nums,(SELECT IsStock FROM ViewMenuList WHERE MenuID=SubMenuID) IsStock FROM TBMenuCompose WHERE MenuID=@MenuID", new GPParameter("@MenuID", dr["MenuID"].ToString()));
                            for (int i = 0; i < tbSuit.Rows.Count; i++)
                            {
                                SetStockInfo(tran, tbSuit.Rows[i]["SubMenuID"].ToString(), Convert.ToDecimal(tbSuit.Rows[i]["Nums"]) * counts, -1, tbSuit.Rows[i]["IsStock"].ToString() == "1" ? 1 : 0);
                            }
                        }
                        else
                        {
                            SetStockInfo(tran, dr["MenuID"].ToString(), counts, -1, dr["IsStock"].ToString() == "1" ? 1 : 0);
                        }
                        SqlHelper.ExecuteNonQuery(tran, "UPDATE TBTableList SET Amount=Amount-@Amount WHERE TableID=@TableID", new GPParameter("@Amount", Convert.ToDecimal(dr["SPrice"]) * counts), new GPParameter("@TableID", dr["TableID"].ToString()));
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        throw ex;
                    }
                }
            }

            object print0 = SqlHelper.ExecuteScalar("SELECT Print0 FROM TBPlace WHERE PlaceID=@PlaceID", new GPParameter("@PlaceID", dr["PlaceID"].ToString()));
            string printName = print0 == null || print0 is DBNull ? "" : print0.ToString().Trim();
            if (printName != "" && printName != "不打印")
            {
                DataTable dtPrint = CreatePrintTable(2);
                DataRow row = dtPrint.NewRow();
                row["NM"] = dr["MenuName"].ToString();
                row["NUM"] = counts.ToString() + "/" + dr["UnitName"].ToString();
                row["MSG"] = dr["Memos"].ToString();
                row["ORD"] = "0";
                dtPrint.Rows.Add(row);
                PrintAddConsmumTagByPage("退菜单 (" + dr["TableName"].ToString() + ")", dr["Memos"].ToString(), "", printName == "本地打印" ? "" : printName, dtPrint, "");
            }
            return inputID;
        }

        /// <summary>
        /// 帐单查询: the bill's amount and lines, as the terminal shows them.
        /// </summary>
        public string GetConsumInfo(string inputID)
        {
            DataTable tb = SqlHelper.ExecuteTables("SELECT OrderNo,MenuName,SPrice,Counts*CountFlag Counts,BuyFlag FROM TBConsumList WHERE InputID=@InputID ORDER BY OrderNo", new GPParameter("@InputID", inputID));
            decimal amount = 0;
            string lines = "";
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                if (tb.Rows[i]["BuyFlag"].ToString() != "3")
                {
                    amount += Convert.ToDecimal(tb.Rows[i]["SPrice"]) * Convert.ToDecimal(tb.Rows[i]["Counts"]);
                }
                lines += "⊥" + tb.Rows[i]["OrderNo"].ToString() + "≌" + tb.Rows[i]["MenuName"].ToString() + "≌" + tb.Rows[i]["SPrice"].ToString() + "≌" + tb.Rows[i]["Counts"].ToString() + "≌" + tb.Rows[i]["BuyFlag"].ToString();
            }
            return "3" + inputID + "≌" + amount.ToString("0.0") + lines;
        }

        private void InsertConsum(GPTransaction tran, DataRow dr, string inputID, int orderNum, DateTime inTime)
        {
            GPParameter[] parm = new GPParameter[22];
            parm[0] = new GPParameter("@InputID", inputID);
            parm[1] = new GPParameter("@OrderNo", orderNum);
            parm[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
            parm[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
            parm[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
            parm[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
            parm[6] = new GPParameter("@Rate", dr["Rate"].ToString());
            parm[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
            parm[8] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
            parm[9] = new GPParameter("@TargetID", "");
            parm[10] = new GPParameter("@BuyType", "0");
            parm[11] = new GPParameter("@Counts", dr["Counts"].ToString());
            parm[12] = new GPParameter("@CountFlag", dr["CountFlag"].ToString());
            parm[13] = new GPParameter("@States", "1");
            parm[14] = new GPParameter("@InUser", dr["InUser"].ToString());
            parm[15] = new GPParameter("@TerminalID", "0");
            parm[16] = new GPParameter("@Memos", dr["Memos"].ToString());
            parm[17] = new GPParameter("@PlaceID", dr["PlaceID"].ToString().Split(',').Length > 1 ? ParamInfo.PLACE_ID : dr["PlaceID"].ToString());
            parm[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
            parm[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
            parm[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
            parm[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
            SqlHelper.ExecuteNonQuery(tran, GetInsertTBConsumList(), parm);
        }
    }
}
