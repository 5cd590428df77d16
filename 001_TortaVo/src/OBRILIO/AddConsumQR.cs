using System;
using System.Data;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 扫码点餐：云端推送的顾客扫码订单加入餐台的消费单。
    /// 订单内容（≌分隔）：0云端订单号，1餐台号，2顾客openID，3菜品（菜品编号≡数量≡备注⊥…），4人数。
    /// 餐台已开台则加到当前消费单，否则为餐台新开一张消费单（顾客名“扫码点餐”，会员号为openID，领餐通知时使用）。
    /// 返回消费单的流水号（单号后4位），作为顾客的取餐号。
    /// </summary>
    public class AddConsumQR : BaseForm
    {
        private static string EscapeQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public int AddConsum(string status)
        {
            string[] order = status.Split('≌');
            string tableID = order[1];
            string[] dishes = order[3].Split('⊥');
            DateTime now = gf.GetServerTime();
            DataTable dtTable = SqlHelper.ExecuteTables("SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,TableState,InputID FROM TBTableList WHERE TableID=@TableID", new GPParameter[] { new GPParameter("@TableID", tableID) });
            if (dtTable.Rows.Count == 0)
            {
                return 0;
            }
            string inputID = "";
            bool isNew = true;
            if ((dtTable.Rows[0]["TableState"].ToString() == "2" || dtTable.Rows[0]["TableState"].ToString() == "5") && dtTable.Rows[0]["InputID"].ToString().Trim() != "")
            {
                inputID = dtTable.Rows[0]["InputID"].ToString().Trim();
                isNew = false;
            }
            else
            {
                inputID = SqlHelper.ExecuteScalar("SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)=@Day", new GPParameter[] { new GPParameter("@Day", now.ToString("yyyyMMdd")) }).ToString();
                inputID = inputID == "" ? now.ToString("yyyyMMdd") + "0001" : now.ToString("yyyyMMdd") + (Convert.ToInt32(inputID.Substring(8, 4)) + 1).ToString("0000");
            }
            object maxNo = SqlHelper.ExecuteScalar("SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID=@InputID", new GPParameter[] { new GPParameter("@InputID", inputID) });
            int orderNo = (maxNo == null || maxNo is DBNull || maxNo.ToString() == "") ? 0 : Convert.ToInt32(maxNo);

            DataTable dtPrint = CreatePrintTable(2);
            using (GPConnection conn = new GPConnection())
            {
                using (GPTransaction tran = new GPTransaction(conn))
                {
                    try
                    {
                        decimal amount = 0;
                        for (int i = 0; i < dishes.Length; i++)
                        {
                            if (dishes[i].Trim() == "") continue;
                            string[] dish = dishes[i].Split('≡');
                            DataTable dtMenu = SqlHelper.ExecuteTables("SELECT MenuID,MenuName0 MenuName,UnitName0 UnitName,SPrice,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,IsCompo,IsStock FROM ViewMenuList WHERE MenuID=@MenuID", new GPParameter[] { new GPParameter("@MenuID", dish[0]) });
                            if (dtMenu.Rows.Count == 0) continue;
                            DataRow dr = dtMenu.Rows[0];
                            decimal counts = Convert.ToDecimal(dish[1]);
                            string memo = dish.Length > 2 ? dish[2] : "";
                            string[] placeIDs = dr["PlaceID"].ToString().Split(',');
                            orderNo++;
                            GPParameter[] p = new GPParameter[22];
                            p[0] = new GPParameter("@InputID", inputID);
                            p[1] = new GPParameter("@OrderNo", orderNo);
                            p[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                            p[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                            p[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                            p[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                            p[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                            p[7] = new GPParameter("@BuyTime", now.ToString("yyyy-MM-dd HH:mm:ss"));
                            p[8] = new GPParameter("@BuyFlag", "1");
                            p[9] = new GPParameter("@TargetID", "");
                            p[10] = new GPParameter("@BuyType", "0");
                            p[11] = new GPParameter("@Counts", counts);
                            p[12] = new GPParameter("@CountFlag", "1");
                            p[13] = new GPParameter("@States", "1");
                            p[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                            p[15] = new GPParameter("@TerminalID", "0");
                            p[16] = new GPParameter("@Memos", memo);
                            p[17] = new GPParameter("@PlaceID", placeIDs.Length > 1 ? ParamInfo.PLACE_ID : placeIDs[0]);
                            p[18] = new GPParameter("@MenuType", dr["IsCompo"].ToString());
                            p[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                            p[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                            p[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                            SqlHelper.ExecuteNonQuery(tran, GetInsertTBConsumList(), p);
                            SetStockInfo(tran, dr["MenuID"].ToString(), counts, 1, dr["IsStock"].ToString() == "1" ? 1 : 0);
                            amount += Convert.ToDecimal(dr["SPrice"]) * counts;

                            DataRow drP = dtPrint.NewRow();
                            foreach (DataColumn col in dtPrint.Columns)
                            {
                                if (dr.Table.Columns.Contains(col.ColumnName)) drP[col.ColumnName] = dr[col.ColumnName];
                            }
                            if (dtPrint.Columns.Contains("Counts")) drP["Counts"] = counts;
                            if (dtPrint.Columns.Contains("Memos")) drP["Memos"] = memo;
                            if (dtPrint.Columns.Contains("OrderNo")) drP["OrderNo"] = orderNo;
                            dtPrint.Rows.Add(drP);
                        }
                        if (isNew)
                        {
                            GPParameter[] par = new GPParameter[48];
                            string[] names = new string[] { "InputID", "CheckInFlag", "TableID", "GuestCount", "GuestName", "StrTime", "StrWorkTime", "StrUserID", "StrPlaceID", "StrCounterID", "StrOrderID", "GroupID", "ConsumPrice", "BaseConsume", "Service", "Rate", "SumShould", "CardDisCount", "DisCountType", "DisCountCard", "PointCard", "PointNum", "SuiyiDisCount", "DJDisCount", "ReceivedCard", "MenberID", "CardID", "ReceivedTicket", "ReceivedIC", "ICCardNO", "ReceivedCredit", "CompanyID", "IsSettle", "SettleType", "ReceivedCash", "SumCost", "MPrice", "Memos", "EndTime", "EndWorkTime", "EndUserID", "EndPlaceID", "EndCounterID", "EndOrderID", "Invoice", "Deposit", "FanDate", "InputIDP" };
                            object[] values = new object[] { inputID, "0", tableID, order.Length > 4 && order[4] != "" ? order[4] : "1", "扫码点餐", now.ToString("yyyy-MM-dd HH:mm:ss"), now.ToString("yyyyMMdd"), ParamInfo.USER_ID, ParamInfo.PLACE_ID, ParamInfo.COUNTER_ID, "1", "", amount, "0", "0", "0", amount, "0", "", "", "", "0", "0", "0", "0", order[2], "", "0", "0", order[0], "0", "", "0", "0", "0", "0", "0", "扫码点餐", now.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", "0", "0", "0", "0", "1900-01-01", inputID };
                            for (int i = 0; i < 48; i++)
                            {
                                par[i] = new GPParameter("@" + names[i], values[i]);
                            }
                            SqlHelper.ExecuteNonQuery(tran, GetInserTBCheckInQuery(), par);
                            SqlHelper.ExecuteNonQuery(tran, "UPDATE TBTableList SET TableState=2,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime WHERE TableID=@TableID", new GPParameter[] { new GPParameter("@InputID", inputID), new GPParameter("@Amount", amount), new GPParameter("@CheckInTime", now.ToString("yyyy-MM-dd HH:mm:ss")), new GPParameter("@TableID", tableID) });
                        }
                        else
                        {
                            SqlHelper.ExecuteNonQuery(tran, "UPDATE TBTableList SET Amount=Amount+@Amount WHERE TableID=@TableID", new GPParameter[] { new GPParameter("@Amount", amount), new GPParameter("@TableID", tableID) });
                        }
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        throw ex;
                    }
                }
            }
            PrintCookAddConsumTag(dtPrint, false, dtTable.Rows[0]["TableName"].ToString(), tableID, inputID, "即起", "扫码点餐");
            return Convert.ToInt32(inputID.Substring(8, 4));
        }
    }
}
