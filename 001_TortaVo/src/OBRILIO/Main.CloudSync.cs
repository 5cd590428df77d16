/*
 * Runs background housekeeping for the main form in a fixed order. For login modes 2 to 4 it reads
 * two cloud settings from a remote service. Once per calendar day it checks the SMS balance and
 * sends birthday messages to members. For mode 3 it pulls table states, check-ins and order items
 * into the local database and may replace the chain menu and its base tables. It then copies the
 * local database file to an hourly backup and prunes old backups. The sections share the static
 * ParamInfo settings and the form fields sRemoteInfo, sRemoteBaseInfo and bkDbName.
 */
#region
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using System.Data;
using Newtonsoft.Json;
using System.Drawing.Printing;
using TortaVo.GPSkin.Forms;
using TortaVo.Common.Function;
using Newtonsoft.Json.Linq;

using zkemkeeper;
using System.Net;
using System.Collections.Specialized;
using System.Linq;
using System.Configuration;
#endregion

namespace TortaVo.OBRILIO
{
    public partial class Main : SkinForm
    {  

        /// <summary>
        /// BackgroundWorker DoWork handler, so it runs off the UI thread. Neither e nor sender is
        /// read, and no Result is set. The remote calls sit inside try blocks, but several local
        /// database steps do not (the date stamp update, the birthday queries and the backup). An
        /// exception from one of those leaves the handler, and BackgroundWorker passes it to
        /// RunWorkerCompleted as Error. Every section after it, including the backup, is then
        /// skipped for this run.
        /// </summary>
        private void worker1_DoWork(object sender, DoWorkEventArgs e)
        {
            //连锁餐饮获取店铺云信息
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                // Each request uses a fresh WebClient and posts url-encoded form fields.
                // UploadValues with a NameValueCollection sends the pairs as the body, which
                // matches the Content-Type header set here.
                WebClient myWebClient = new WebClient();
                myWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                NameValueCollection myNameValueCollection = new NameValueCollection();
                // The shop is named here by SHOP_ID under the key shopId. The SMS calls below use
                // VPN_ID under the key shopID instead.
                myNameValueCollection.Add("shopId", ParamInfo.SHOP_ID);
                try
                {
                    // The endpoint is built from the HTTPS prefix, the MSW_IP app setting, a fixed
                    // path and a trailing "0". The same pattern is used for every call in this
                    // method. If the MSW_IP setting is missing, Get returns null and the ToString
                    // call throws; the catch below reports that as well.
                    byte[] responseArray = myWebClient.UploadValues(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetShopYunInfo/" + "0", "POST", myNameValueCollection);
                    // The reply is decoded as UTF-8 text and expected to hold two fields separated
                    // by '|'.
                    string sRemoteInfo = System.Text.Encoding.UTF8.GetString(responseArray);
                    // Fields are assigned one at a time. A reply with no '|' sets WEIXIN_TYPE to
                    // the whole text, then throws at index 1, so HAOCANYIN_NIANFEI keeps its old
                    // value. For example, a reply "A" leaves WEIXIN_TYPE as "A".
                    ParamInfo.WEIXIN_TYPE = sRemoteInfo.Split('|')[0];
                    ParamInfo.HAOCANYIN_NIANFEI = sRemoteInfo.Split('|')[1];
                }
                catch (System.Exception ex)
                {
                    // Network and parse failures are shown to the user but do not stop the
                    // handler. The daily SMS, sync and backup sections still run.
                    MessageBox.Show(ex.Message);
                }
            }

            //餐易通毎日拉取短信
            if (ParamInfo.SERVER_IP != System.DateTime.Now.ToString("yyyyMMdd"))
            {
                // The stamp is saved in memory and in TBSystemConfig.ServerIP before any SMS work.
                // A failure later in this block therefore does not cause a retry on the same day,
                // and a restart on the same day also skips it.
                ParamInfo.SERVER_IP = System.DateTime.Now.ToString("yyyyMMdd");
                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery("update TBSystemConfig set ServerIP='" + System.DateTime.Now.ToString("yyyyMMdd") + "'");

                // Birthday messages also need the chain-membership flag. Modes 2 to 4 without it
                // only get the stamp update.
                if ((ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4) && ParamInfo.CHAIN_MEM)
                {
                    // Starts as "0" so that a failed balance request takes the same branch as a
                    // reply of exactly "0".
                    string numberResult = "0";
                    WebClient myWebClient = new WebClient();
                    myWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    NameValueCollection myNameValueCollection = new NameValueCollection();
                    // The SMS service identifies the shop by VPN_ID, not SHOP_ID.
                    myNameValueCollection.Add("shopID", ParamInfo.VPN_ID);
                    try
                    {
                        byte[] responseArray = myWebClient.UploadValues(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetSMSCount/" + "0", "POST", myNameValueCollection);
                        numberResult = System.Text.Encoding.UTF8.GetString(responseArray);
                    }
                    catch (System.Exception ex)
                    {
                        // The message is kept only in a local variable, so a failed balance check
                        // leaves no trace. numberResult stays "0".
                        string strErrLog = ex.Message;
                    }

                    // Only the exact text "0" counts as an empty balance. Any other reply,
                    // including an error page or a non-numeric string, is treated as a positive
                    // balance and leads to the send loop.
                    if (numberResult == "0")
                    {
                        // The warning is shown only if at least one member type has SMS enabled
                        // (SMSYN=1). With no such type, an empty balance is silent.
                        if (System.Convert.ToInt32(TortaVo.Common.Function.SqlHelper.ExecuteScalar("select count(*) from TBMenberType where SMSYN=1")) > 0)
                        {
                            // ShowDialog is modal, so this worker waits here until the dialog is
                            // closed. The sync and backup sections run only after that.
                            new SMSTishi().ShowDialog();
                        }
                    }
                    else
                    {
                        // Birthday is compared as text against today's month and day in -MM-dd form.
                        // The year is ignored, so rows whose stored Birthday ends with today's
                        // month and day are selected. Only members whose type has SMSYN=1 are
                        // included.
                        DataTable dtMenber = TortaVo.Common.Function.SqlHelper.ExecuteTables("select * from TBMenberInfo where Birthday like '%-" + System.DateTime.Now.ToString("MM-dd") + "' and MenberTypeID in (select MenberTypeID from TBMenberType where SMSYN=1)");

                        // One message is posted per matching member, one request at a time. There
                        // is no check between sends on the balance that the service returns.
                        for (int j = 0; j < dtMenber.Rows.Count; j++)
                        {
                            // Only phones that are exactly 11 characters after trimming are
                            // messaged. A value padded with spaces passes once trimmed; values of
                            // 10 or 12 characters are skipped without notice.
                            if (dtMenber.Rows[j]["phone"].ToString().Trim().Length == 11)
                            {
                                // The client and the collection are rebuilt for every member so
                                // that the tel and con fields of earlier members do not build up
                                // in later requests.
                                myWebClient = new WebClient();
                                myWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                                myNameValueCollection = new NameValueCollection();
                                myNameValueCollection.Add("shopID", ParamInfo.VPN_ID);
                                myNameValueCollection.Add("tel", dtMenber.Rows[j]["phone"].ToString().Trim());
                                // The greeting is fixed text around two values: the member's
                                // MenberName0 column and the shop name SHOP_NM.
                                string smstemp = "亲爱的" + dtMenber.Rows[j]["MenberName0"].ToString() + "会员，在这专属您的美好日子里，" + ParamInfo.SHOP_NM + "祝福您生日快乐！";
                                // A signature in brackets is appended, taken from the SITE_NM app
                                // setting. That setting is read through ConfigurationManager,
                                // while the other settings in this method use
                                // ConfigurationSettings.
                                smstemp = smstemp + "【" + System.Configuration.ConfigurationManager.AppSettings["SITE_NM"].ToString() + "】";
                                // A failed send for one member is skipped, and the remaining
                                // members, the LOGIN_GUBUM 3 sync and the backup still run.
                                try
                                {
                                // The con field is added inside the try, just before the post. The
                                // reply overwrites numberResult, which is not read again after the
                                // loop begins.
                                myNameValueCollection.Add("con", smstemp); byte[] responseArray = myWebClient.UploadValues(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SendYudingSMS/" + "0", "POST", myNameValueCollection);
                                numberResult = System.Text.Encoding.UTF8.GetString(responseArray);
                                }
                                catch (System.Exception ex)
                                {
                                    // Only the message is kept, so a failed send is not recorded
                                    // anywhere.
                                    string strErrLog = ex.Message;
                                }
                            }
                        }
                    }
                }
            }

            //连锁餐饮下载餐厅数据
            if (ParamInfo.LOGIN_GUBUM == 3)
            {
                WebClient myWebClient = new WebClient();
                myWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                NameValueCollection myNameValueCollection = new NameValueCollection();
                // The shop id is sent under the form key yingye_data. The collection is reused by
                // the two chain-menu requests below, so this field goes with them too.
                myNameValueCollection.Add("yingye_data", ParamInfo.SHOP_ID);
                try
                {
                    // responseArray is declared here and reused by the later requests in this try.
                    byte[] responseArray = myWebClient.UploadValues(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/DownConsumData/" + "0", "POST", myNameValueCollection);
                    // This assigns the form field sRemoteInfo, not the local declared in the first
                    // section, which is out of scope here. The last downloaded reply therefore
                    // stays on the form after the method ends.
                    sRemoteInfo = System.Text.Encoding.UTF8.GetString(responseArray);

                    // "§§§" is the reply with four empty sections, so all four import loops are
                    // skipped. The chain-menu part after this block still runs, because it is
                    // outside this if.
                    if (sRemoteInfo != "§§§")
                    {
                        string sqlcm = "";
                        // The reply is split on '§' into sections. Section 0 holds table states, 1
                        // check-ins, 2 open order items and 3 settled items. Inside a section,
                        // each record ends with '↓' and its fields are separated by '↑'. A reply
                        // with fewer than four sections throws at the first missing index, after
                        // the earlier sections have been written.
                        string[] aRemoteInfo = sRemoteInfo.Split('§');

                        string[] str1 = aRemoteInfo[0].Split('↓');
                        DateTime tempDate = DateTime.Now;
                        DateTime tempDate1 = DateTime.Now;
                        DateTime tempDate2 = DateTime.Now;
                        // The loop stops one short because each record ends with '↓', which leaves
                        // an empty last element. For example, "a↓b↓" splits into "a", "b" and "",
                        // and only i = 0 and 1 are processed.
                        for (int i = 0; i < str1.Length - 1; i++)
                        {
                            // Each table-state record needs at least seven fields; a shorter one
                            // throws IndexOutOfRange and ends the whole sync.
                            string[] aItem = str1[i].Split('↑');
                            // On a failed parse, TryParse sets tempDate to DateTime.MinValue, not
                            // to now. An empty check-in time is therefore stored as "0001-01-01
                            // 00:00:00".
                            DateTime.TryParse(aItem[5], out tempDate);

                            GPParameter[] gps = new GPParameter[7];
                            gps[0] = new GPParameter("@TableID", aItem[0]);
                            gps[1] = new GPParameter("@TableState", aItem[1]);
                            // Only InputID and BookingID are trimmed; the other fields are stored
                            // exactly as received.
                            gps[2] = new GPParameter("@InputID", aItem[2].Trim());
                            gps[3] = new GPParameter("@BookingID", aItem[3].Trim());
                            gps[4] = new GPParameter("@Amount", aItem[4]);
                            // The check-in time is passed as formatted text, while the check-in
                            // and order-item inserts below pass DateTime values.
                            gps[5] = new GPParameter("@CheckInTime", tempDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            gps[6] = new GPParameter("@UserID", aItem[6]);
                            // This is an update only: a TableID that is missing locally changes no
                            // rows and is not inserted.
                            sqlcm = "update TBTableList set TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID where TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(sqlcm, gps);
                        }

                        string[] str2 = aRemoteInfo[1].Split('↓');
                        for (int i = 0; i < str2.Length - 1; i++)
                        {
                            // A check-in record needs at least 49 fields, and aItem[48] is its
                            // action flag. With "1" the record is inserted only if no row has that
                            // InputID. With "2" the existing row is deleted and the record
                            // inserted again. Any other value inserts with no check, which can add
                            // a second row with the same InputID.
                            string[] aItem = str2[i].Split('↑');
                            //插入单
                            if (aItem[48] == "1")
                            {
                                // Single quotes in the id are doubled so they stay inside the SQL
                                // string literal.
                                if (System.Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBCheckIn where InputID='" + aItem[0].Replace("'", "''") + "'")) > 0)
                                {
                                    continue;
                                }
                            }
                            //删除单
                            else if (aItem[48] == "2")
                            {
                                SqlHelper.ExecuteNonQuery("delete from TBCheckIn where InputID='" + aItem[0].Replace("'", "''") + "'");
                            }
                            // Three date fields are parsed: 5 as the start time, 38 as the end
                            // time and 46 as FanDate. Each failed parse becomes DateTime.MinValue,
                            // as above.
                            DateTime.TryParse(aItem[5], out tempDate);
                            DateTime.TryParse(aItem[38], out tempDate1);
                            DateTime.TryParse(aItem[46], out tempDate2);
                            // The 48 parameters map aItem[0] to aItem[47] one to one, except that
                            // positions 5, 38 and 46 use the parsed dates. aItem[48] is used only
                            // as the action flag.
                            GPParameter[] gps = new GPParameter[48];
                            gps[0] = new GPParameter("@InputID", aItem[0]);
                            gps[1] = new GPParameter("@CheckInFlag", aItem[1]);
                            gps[2] = new GPParameter("@TableID", aItem[2]);
                            gps[3] = new GPParameter("@GuestCount", aItem[3]);
                            gps[4] = new GPParameter("@GuestName", aItem[4]);
                            gps[5] = new GPParameter("@StrTime", tempDate);
                            gps[6] = new GPParameter("@StrWorkTime", aItem[6]);
                            gps[7] = new GPParameter("@StrUserID", aItem[7]);
                            gps[8] = new GPParameter("@StrPlaceID", aItem[8]);
                            gps[9] = new GPParameter("@StrCounterID", aItem[9]);
                            gps[10] = new GPParameter("@StrOrderID", aItem[10]);
                            gps[11] = new GPParameter("@GroupID", aItem[11]);
                            gps[12] = new GPParameter("@ConsumPrice", aItem[12]);
                            gps[13] = new GPParameter("@BaseConsume", aItem[13]);
                            gps[14] = new GPParameter("@Service", aItem[14]);
                            gps[15] = new GPParameter("@Rate", aItem[15]);
                            gps[16] = new GPParameter("@SumShould", aItem[16]);
                            gps[17] = new GPParameter("@CardDisCount", aItem[17]);
                            gps[18] = new GPParameter("@DisCountType", aItem[18]);
                            gps[19] = new GPParameter("@DisCountCard", aItem[19]);
                            gps[20] = new GPParameter("@PointCard", aItem[20]);
                            gps[21] = new GPParameter("@PointNum", aItem[21]);
                            gps[22] = new GPParameter("@SuiyiDisCount", aItem[22]);
                            gps[23] = new GPParameter("@DJDisCount", aItem[23]);
                            gps[24] = new GPParameter("@ReceivedCard", aItem[24]);
                            gps[25] = new GPParameter("@MenberID", aItem[25]);
                            gps[26] = new GPParameter("@CardID", aItem[26]);
                            gps[27] = new GPParameter("@ReceivedTicket", aItem[27]);
                            gps[28] = new GPParameter("@ReceivedIC", aItem[28]);
                            gps[29] = new GPParameter("@ICCardNO", aItem[29]);
                            gps[30] = new GPParameter("@ReceivedCredit", aItem[30]);
                            gps[31] = new GPParameter("@CompanyID", aItem[31]);
                            gps[32] = new GPParameter("@IsSettle", aItem[32]);
                            gps[33] = new GPParameter("@SettleType", aItem[33]);
                            gps[34] = new GPParameter("@ReceivedCash", aItem[34]);
                            gps[35] = new GPParameter("@SumCost", aItem[35]);
                            gps[36] = new GPParameter("@MPrice", aItem[36]);
                            gps[37] = new GPParameter("@Memos", aItem[37]);
                            gps[38] = new GPParameter("@EndTime", tempDate1);
                            gps[39] = new GPParameter("@EndWorkTime", aItem[39]);
                            gps[40] = new GPParameter("@EndUserID", aItem[40]);
                            gps[41] = new GPParameter("@EndPlaceID", aItem[41]);
                            gps[42] = new GPParameter("@EndCounterID", aItem[42]);
                            gps[43] = new GPParameter("@EndOrderID", aItem[43]);
                            gps[44] = new GPParameter("@Invoice", aItem[44]);
                            gps[45] = new GPParameter("@Deposit", aItem[45]);
                            gps[46] = new GPParameter("@FanDate", tempDate2);
                            gps[47] = new GPParameter("@InputIDP", aItem[47]);                            
                            // The column list and the VALUES list must keep the same order and
                            // count. UpState is not a parameter: it is the literal 1 at the end of
                            // the VALUES list, so every row written by this sync gets UpState 1.
                            sqlcm = "INSERT INTO TBCheckIn (";
                            sqlcm += "InputID,";
                            sqlcm += "CheckInFlag,";
                            sqlcm += "TableID,";
                            sqlcm += "GuestCount,";
                            sqlcm += "GuestName,";
                            sqlcm += "StrTime,";
                            sqlcm += "StrWorkTime,";
                            sqlcm += "StrUserID,";
                            sqlcm += "StrPlaceID,";
                            sqlcm += "StrCounterID,";
                            sqlcm += "StrOrderID,";
                            sqlcm += "GroupID,";
                            sqlcm += "ConsumPrice,";
                            sqlcm += "BaseConsume,";
                            sqlcm += "Service,";
                            sqlcm += "Rate,";
                            sqlcm += "SumShould,";
                            sqlcm += "CardDisCount,";
                            sqlcm += "DisCountType,";
                            sqlcm += "DisCountCard,";
                            sqlcm += "PointCard,";
                            sqlcm += "PointNum,";
                            sqlcm += "SuiyiDisCount,";
                            sqlcm += "DJDisCount,";
                            sqlcm += "ReceivedCard,";
                            sqlcm += "MenberID,";
                            sqlcm += "CardID,";
                            sqlcm += "ReceivedTicket,";
                            sqlcm += "ReceivedIC,";
                            sqlcm += "ICCardNO,";
                            sqlcm += "ReceivedCredit,";
                            sqlcm += "CompanyID,";
                            sqlcm += "IsSettle,";
                            sqlcm += "SettleType,";
                            sqlcm += "ReceivedCash,";
                            sqlcm += "SumCost,";
                            sqlcm += "MPrice,";
                            sqlcm += "Memos,";
                            sqlcm += "EndTime,";
                            sqlcm += "EndWorkTime,";
                            sqlcm += "EndUserID,";
                            sqlcm += "EndPlaceID,";
                            sqlcm += "EndCounterID,";
                            sqlcm += "EndOrderID,";
                            sqlcm += "Invoice,";
                            sqlcm += "Deposit,";
                            sqlcm += "FanDate,";
                            sqlcm += "InputIDP,";
                            sqlcm += "UpState)";
                            sqlcm += "VALUES";
                            sqlcm += "(@InputID,";
                            sqlcm += "@CheckInFlag,";
                            sqlcm += "@TableID,";
                            sqlcm += "@GuestCount,";
                            sqlcm += "@GuestName,";
                            sqlcm += "@StrTime,";
                            sqlcm += "@StrWorkTime,";
                            sqlcm += "@StrUserID,";
                            sqlcm += "@StrPlaceID,";
                            sqlcm += "@StrCounterID,";
                            sqlcm += "@StrOrderID,";
                            sqlcm += "@GroupID,";
                            sqlcm += "@ConsumPrice,";
                            sqlcm += "@BaseConsume,";
                            sqlcm += "@Service,";
                            sqlcm += "@Rate,";
                            sqlcm += "@SumShould,";
                            sqlcm += "@CardDisCount,";
                            sqlcm += "@DisCountType,";
                            sqlcm += "@DisCountCard,";
                            sqlcm += "@PointCard,";
                            sqlcm += "@PointNum,";
                            sqlcm += "@SuiyiDisCount,";
                            sqlcm += "@DJDisCount,";
                            sqlcm += "@ReceivedCard,";
                            sqlcm += "@MenberID,";
                            sqlcm += "@CardID,";
                            sqlcm += "@ReceivedTicket,";
                            sqlcm += "@ReceivedIC,";
                            sqlcm += "@ICCardNO,";
                            sqlcm += "@ReceivedCredit,";
                            sqlcm += "@CompanyID,";
                            sqlcm += "@IsSettle,";
                            sqlcm += "@SettleType,";
                            sqlcm += "@ReceivedCash,";
                            sqlcm += "@SumCost,";
                            sqlcm += "@MPrice,";
                            sqlcm += "@Memos,";
                            sqlcm += "@EndTime,";
                            sqlcm += "@EndWorkTime,";
                            sqlcm += "@EndUserID,";
                            sqlcm += "@EndPlaceID,";
                            sqlcm += "@EndCounterID,";
                            sqlcm += "@EndOrderID,";
                            sqlcm += "@Invoice,";
                            sqlcm += "@Deposit,";
                            sqlcm += "@FanDate,";
                            sqlcm += "@InputIDP,";
                            sqlcm += "1)";
                            SqlHelper.ExecuteNonQuery(sqlcm, gps);
                        }

                        // Open order items use aItem[0] InputID, [1] OrderNo, [2] MenuID, [8] buy
                        // flag, [11] count and [22] action flag. The pair of InputID and OrderNo
                        // identifies an item.
                        string[] str3 = aRemoteInfo[2].Split('↓');
                        for (int i = 0; i < str3.Length - 1; i++)
                        {
                            string[] aItem = str3[i].Split('↑');
                            // The local menu supplies IsStock and PlaceID. When the menu is found,
                            // aItem[17] is overwritten, so the local place rather than the
                            // received one is stored. When it is not found, isstocktemp stays "0"
                            // and the received PlaceID is kept.
                            DataTable dttemp = SqlHelper.ExecuteTables("SELECT IsStock,PlaceID FROM ViewMenuList WHERE MenuID='" + aItem[2].Replace("'", "''") + "'");
                            string isstocktemp = "0";
                            if (dttemp.Rows.Count > 0)
                            {
                                isstocktemp = dttemp.Rows[0]["IsStock"].ToString();
                                aItem[17] = dttemp.Rows[0]["PlaceID"].ToString();
                            }

                            //插入单
                            if (aItem[22] == "1")
                            {
                                if (System.Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBConsumList where InputID='" + aItem[0].Replace("'", "''") + "' and OrderNo='" + aItem[1].Replace("'", "''") + "'")) > 0)
                                {
                                    continue;
                                }

                                // For a new item, buy flag "1" calls SetStockInfo with direction 1
                                // and flag "2" with direction -1. Both pass the count parsed as
                                // decimal and the IsStock value. Any other flag inserts the item
                                // with no stock call. A non-numeric count throws and ends the
                                // sync.
                                if (aItem[8] == "1")
                                {
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[11]), 1, Convert.ToInt32(isstocktemp));
                                }
                                else if (aItem[8] == "2")
                                {
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[11]), -1, Convert.ToInt32(isstocktemp));
                                }
                            }
                            //修改单
                            else if (aItem[22] == "2")
                            {
                                if (aItem[8] == "3")
                                {
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[11]), 0, Convert.ToInt32(isstocktemp));
                                }
                                else if (aItem[8] == "2")
                                {
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[11]), -1, Convert.ToInt32(isstocktemp));
                                }

                                SqlHelper.ExecuteNonQuery("delete from TBConsumList where InputID='" + aItem[0].Replace("'", "''") + "' and OrderNo='" + aItem[1].Replace("'", "''") + "'");
                            }
                            // For every action, the same item is removed from the settled list.
                            // The loop for section 3 does the reverse, which keeps an item in only
                            // one of the two tables.
                            SqlHelper.ExecuteNonQuery("delete from TBEndConsumList where InputID='" + aItem[0].Replace("'", "''") + "' and OrderNo='" + aItem[1].Replace("'", "''") + "'");

                            // aItem[7] is the buy time; a failed parse stores DateTime.MinValue.
                            DateTime.TryParse(aItem[7], out tempDate);
                            // The 22 parameters map aItem[0] to aItem[21] in order. Position 7
                            // uses the parsed date and position 17 may use the local PlaceID set
                            // above.
                            GPParameter[] gps = new GPParameter[22];
                            gps[0] = new GPParameter("@InputID", aItem[0]);
                            gps[1] = new GPParameter("@OrderNo", aItem[1]);
                            gps[2] = new GPParameter("@MenuID", aItem[2]);
                            gps[3] = new GPParameter("@SPrice", aItem[3]);
                            gps[4] = new GPParameter("@CPrice", aItem[4]);
                            gps[5] = new GPParameter("@MPrice", aItem[5]);
                            gps[6] = new GPParameter("@Rate", aItem[6]);
                            gps[7] = new GPParameter("@BuyTime", tempDate);
                            gps[8] = new GPParameter("@BuyFlag", aItem[8]);
                            gps[9] = new GPParameter("@TargetID", aItem[9]);
                            gps[10] = new GPParameter("@BuyType", aItem[10]);
                            gps[11] = new GPParameter("@Counts", aItem[11]);
                            gps[12] = new GPParameter("@CountFlag", aItem[12]);
                            gps[13] = new GPParameter("@States", aItem[13]);
                            gps[14] = new GPParameter("@InUser", aItem[14]);
                            gps[15] = new GPParameter("@TerminalID", aItem[15]);
                            gps[16] = new GPParameter("@Memos", aItem[16]);
                            gps[17] = new GPParameter("@PlaceID", aItem[17]);
                            gps[18] = new GPParameter("@MenuType", aItem[18]);
                            gps[19] = new GPParameter("@UnitID", aItem[19]);
                            gps[20] = new GPParameter("@ClassID", aItem[20]);
                            gps[21] = new GPParameter("@MenuName", aItem[21]);
                            sqlcm = "INSERT INTO TBConsumList (";
                            sqlcm += "InputID,";
                            sqlcm += "OrderNo,";
                            sqlcm += "MenuID,";
                            sqlcm += "SPrice,";
                            sqlcm += "CPrice,";
                            sqlcm += "MPrice,";
                            sqlcm += "Rate,";
                            sqlcm += "BuyTime,";
                            sqlcm += "BuyFlag,";
                            sqlcm += "TargetID,";
                            sqlcm += "BuyType,";
                            sqlcm += "Counts,";
                            sqlcm += "CountFlag,";
                            sqlcm += "States,";
                            sqlcm += "InUser,";
                            sqlcm += "TerminalID,";
                            sqlcm += "Memos,";
                            sqlcm += "PlaceID,";
                            sqlcm += "MenuType,";
                            sqlcm += "UnitID,";
                            sqlcm += "ClassID,";
                            sqlcm += "MenuName,";
                            sqlcm += "UpState)";
                            sqlcm += "VALUES";
                            sqlcm += "(@InputID,";
                            sqlcm += "@OrderNo,";
                            sqlcm += "@MenuID,";
                            sqlcm += "@SPrice,";
                            sqlcm += "@CPrice,";
                            sqlcm += "@MPrice,";
                            sqlcm += "@Rate,";
                            sqlcm += "@BuyTime,";
                            sqlcm += "@BuyFlag,";
                            sqlcm += "@TargetID,";
                            sqlcm += "@BuyType,";
                            sqlcm += "@Counts,";
                            sqlcm += "@CountFlag,";
                            sqlcm += "@States,";
                            sqlcm += "@InUser,";
                            sqlcm += "@TerminalID,";
                            sqlcm += "@Memos,";
                            sqlcm += "@PlaceID,";
                            sqlcm += "@MenuType,";
                            sqlcm += "@UnitID,";
                            sqlcm += "@ClassID,";
                            sqlcm += "@MenuName,";
                            sqlcm += "1)";
                            SqlHelper.ExecuteNonQuery(sqlcm, gps);
                        }

                        // Settled items have one more field than open items because ZPrice sits at
                        // index 4. Every later index moves up by one: buy flag [9], count [12],
                        // action [23].
                        string[] str4 = aRemoteInfo[3].Split('↓');
                        for (int i = 0; i < str4.Length - 1; i++)
                        {
                            string[] aItem = str4[i].Split('↑');
                            // Same action rules as for open items: "1" skips pairs already in
                            // TBEndConsumList, "2" adjusts stock, deletes the old row and
                            // reinserts it.
                            if (aItem[23] == "1")
                            {
                                if (System.Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBEndConsumList where InputID='" + aItem[0].Replace("'", "''") + "' and OrderNo='" + aItem[1].Replace("'", "''") + "'")) > 0)
                                {
                                    continue;
                                }

                                if (aItem[9] == "1")
                                {
                                    // Unlike the open-item loop, IsStock is read inline for each
                                    // stock call, and PlaceID keeps the received value with no
                                    // local lookup.
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[12]), 1, System.Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + aItem[2].Replace("'", "''") + "'")));
                                }
                                else if (aItem[9] == "2")
                                {
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[12]), -1, System.Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + aItem[2].Replace("'", "''") + "'")));
                                }
                            }
                            else if (aItem[23] == "2")
                            {
                                if (aItem[9] == "3")
                                {
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[12]), 0, System.Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + aItem[2].Replace("'", "''") + "'")));
                                }
                                else if (aItem[9] == "2")
                                {
                                    new BaseForm().SetStockInfo(aItem[2], System.Convert.ToDecimal(aItem[12]), -1, System.Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + aItem[2].Replace("'", "''") + "'")));
                                }

                                SqlHelper.ExecuteNonQuery("delete from TBEndConsumList where InputID='" + aItem[0].Replace("'", "''") + "' and OrderNo='" + aItem[1].Replace("'", "''") + "'");
                            }
                            // A settled item is removed from the open list, so the same order line
                            // moves out of TBConsumList when it arrives here.
                            SqlHelper.ExecuteNonQuery("delete from TBConsumList where InputID='" + aItem[0].Replace("'", "''") + "' and OrderNo='" + aItem[1].Replace("'", "''") + "'");

                            // aItem[8] is the buy time for settled items.
                            DateTime.TryParse(aItem[8], out tempDate);
                            // The 23 parameters map aItem[0] to aItem[22] in order, with position
                            // 8 using the parsed date.
                            GPParameter[] gps = new GPParameter[23];
                            gps[0] = new GPParameter("@InputID", aItem[0]);
                            gps[1] = new GPParameter("@OrderNo", aItem[1]);
                            gps[2] = new GPParameter("@MenuID", aItem[2]);
                            gps[3] = new GPParameter("@SPrice", aItem[3]);
                            gps[4] = new GPParameter("@ZPrice", aItem[4]);
                            gps[5] = new GPParameter("@CPrice", aItem[5]);
                            gps[6] = new GPParameter("@MPrice", aItem[6]);
                            gps[7] = new GPParameter("@Rate", aItem[7]);
                            gps[8] = new GPParameter("@BuyTime", tempDate);
                            gps[9] = new GPParameter("@BuyFlag", aItem[9]);
                            gps[10] = new GPParameter("@TargetID", aItem[10]);
                            gps[11] = new GPParameter("@BuyType", aItem[11]);
                            gps[12] = new GPParameter("@Counts", aItem[12]);
                            gps[13] = new GPParameter("@CountFlag", aItem[13]);
                            gps[14] = new GPParameter("@InUser", aItem[14]);
                            gps[15] = new GPParameter("@TerminalID", aItem[15]);
                            gps[16] = new GPParameter("@Memos", aItem[16]);
                            gps[17] = new GPParameter("@PlaceID", aItem[17]);
                            gps[18] = new GPParameter("@MenuType", aItem[18]);
                            gps[19] = new GPParameter("@UnitID", aItem[19]);
                            gps[20] = new GPParameter("@ClassID", aItem[20]);
                            gps[21] = new GPParameter("@SettleType", aItem[21]);
                            gps[22] = new GPParameter("@MenuName", aItem[22]);
                            sqlcm = "INSERT INTO TBEndConsumList (";
                            sqlcm += "InputID,";
                            sqlcm += "OrderNo,";
                            sqlcm += "MenuID,";
                            sqlcm += "SPrice,";
                            sqlcm += "ZPrice,";
                            sqlcm += "CPrice,";
                            sqlcm += "MPrice,";
                            sqlcm += "Rate,";
                            sqlcm += "BuyTime,";
                            sqlcm += "BuyFlag,";
                            sqlcm += "TargetID,";
                            sqlcm += "BuyType,";
                            sqlcm += "Counts,";
                            sqlcm += "CountFlag,";
                            sqlcm += "InUser,";
                            sqlcm += "TerminalID,";
                            sqlcm += "Memos,";
                            sqlcm += "PlaceID,";
                            sqlcm += "MenuType,";
                            sqlcm += "UnitID,";
                            sqlcm += "ClassID,";
                            sqlcm += "SettleType,";
                            sqlcm += "MenuName,";
                            sqlcm += "UpState)";
                            sqlcm += "VALUES";
                            sqlcm += "(@InputID,";
                            sqlcm += "@OrderNo,";
                            sqlcm += "@MenuID,";
                            sqlcm += "@SPrice,";
                            sqlcm += "@ZPrice,";
                            sqlcm += "@CPrice,";
                            sqlcm += "@MPrice,";
                            sqlcm += "@Rate,";
                            sqlcm += "@BuyTime,";
                            sqlcm += "@BuyFlag,";
                            sqlcm += "@TargetID,";
                            sqlcm += "@BuyType,";
                            sqlcm += "@Counts,";
                            sqlcm += "@CountFlag,";
                            sqlcm += "@InUser,";
                            sqlcm += "@TerminalID,";
                            sqlcm += "@Memos,";
                            sqlcm += "@PlaceID,";
                            sqlcm += "@MenuType,";
                            sqlcm += "@UnitID,";
                            sqlcm += "@ClassID,";
                            sqlcm += "@SettleType,";
                            sqlcm += "@MenuName,";
                            sqlcm += "1)";
                            SqlHelper.ExecuteNonQuery(sqlcm, gps);
                        }
                    }

                    //绑定连锁菜单下载
                    if (System.Configuration.ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2")
                    {
                        string sqlcmd = "";                        
                        string tmpDsString = "";

                        // Builds the list of local chain menu ids, each followed by '↑'. Ids A and
                        // B give "A↑B↑"; with no chain menus the list is an empty string.
                        DataTable dtNow = SqlHelper.ExecuteTables("select MenuID from TBMenuList where IsChainMenu=1");
                        for (int j = 0; j < dtNow.Rows.Count; j++)
                        {
                            tmpDsString = tmpDsString + dtNow.Rows[j]["MenuID"].ToString() + "↑";
                        }

                        // sid and mids are added to the collection that still holds yingye_data,
                        // so this request sends three fields. The same three go with the base-data
                        // request below.
                        myNameValueCollection.Add("sid", ParamInfo.SHOP_ID);
                        myNameValueCollection.Add("mids", tmpDsString);
                        responseArray = myWebClient.UploadValues(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/DownChainMenuInfo/" + "0", "POST", myNameValueCollection);
                        // The reply goes to the form field sRemoteBaseInfo. Each record ends with
                        // '↓' and its fields are separated by '↑'.
                        sRemoteBaseInfo = System.Text.Encoding.UTF8.GetString(responseArray);

                        // Every chain menu is removed before the new list is applied. This line
                        // runs only after the download succeeded, because a throw above skips it.
                        // An empty reply leaves the shop with no chain menus. The delete and the
                        // inserts run in one transaction, so a failure part way (a record with
                        // fewer than 25 fields, or a failed insert) leaves the old chain menus.
                        using (GPConnection conn = new GPConnection())
                        {
                            using (GPTransaction tran = new GPTransaction(conn))
                            {
                                SqlHelper.ExecuteNonQuery(tran, "DELETE FROM TBMenuList WHERE IsChainMenu=1");
                                if (sRemoteBaseInfo != "")
                                {
                                    string[] items = sRemoteBaseInfo.Split('↓');
                                    // Each chain menu record needs 25 fields. Field 1 fills both
                                    // name columns and field 7 both remark columns, and
                                    // IsChainMenu is always set to "1".
                                    for (int i = 0; i < items.Length - 1; i++)
                                    {
                                        string[] fields = items[i].Split('↑');
                                        GPParameter[] gps = new GPParameter[28];
                                        gps[0] = new GPParameter("@MenuID", fields[0]);
                                        gps[1] = new GPParameter("@MenuName0", fields[1]);
                                        gps[2] = new GPParameter("@MenuName1", fields[1]);
                                        gps[3] = new GPParameter("@QueryID", fields[2]);
                                        gps[4] = new GPParameter("@ClassID", fields[3]);
                                        gps[5] = new GPParameter("@UnitID", fields[4]);
                                        gps[6] = new GPParameter("@Rate", fields[5]);
                                        gps[7] = new GPParameter("@OrderID", fields[6]);
                                        gps[8] = new GPParameter("@RemarkName0", fields[7]);
                                        gps[9] = new GPParameter("@RemarkName1", fields[7]);
                                        gps[10] = new GPParameter("@IsSale", fields[8]);
                                        gps[11] = new GPParameter("@PlaceID", fields[9]);
                                        gps[12] = new GPParameter("@IsCompo", fields[10]);
                                        gps[13] = new GPParameter("@IsStock", fields[11]);
                                        gps[14] = new GPParameter("@AlarmStock", fields[12]);
                                        gps[15] = new GPParameter("@IsDiscount", fields[13]);
                                        gps[16] = new GPParameter("@IsStop", fields[14]);
                                        gps[17] = new GPParameter("@IsSeason", fields[15]);
                                        gps[18] = new GPParameter("@IsService", fields[16]);
                                        gps[19] = new GPParameter("@IsMCount", fields[17]);
                                        gps[20] = new GPParameter("@IsShowClient", fields[18]);
                                        gps[21] = new GPParameter("@UseYn", fields[19]);
                                        gps[22] = new GPParameter("@IsHotMenu", fields[20]);
                                        gps[23] = new GPParameter("@Time1", fields[21]);
                                        gps[24] = new GPParameter("@Time2", fields[22]);
                                        gps[25] = new GPParameter("@IsBixuan", fields[23]);
                                        gps[26] = new GPParameter("@IsTongpei", fields[24]);
                                        gps[27] = new GPParameter("@IsChainMenu", "1");
                                        sqlcmd = "INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2,IsBixuan,IsTongpei,IsChainMenu)VALUES(@MenuID,@MenuName0,@MenuName1,@QueryID,@ClassID,@UnitID,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@UseYn,@IsHotMenu,@Time1,@Time2,@IsBixuan,@IsTongpei,@IsChainMenu)";
                                        SqlHelper.ExecuteNonQuery(tran, sqlcmd, gps);
                                    }
                                }
                                tran.Commit();
                            }
                        }

                        // The base-data request reuses the same collection, so it carries
                        // yingye_data, sid and mids. It runs only after the chain menu transaction
                        // has been committed.
                        responseArray = myWebClient.UploadValues(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/DownChainBaseInfo/" + "0", "POST", myNameValueCollection);
                        sRemoteBaseInfo = System.Text.Encoding.UTF8.GetString(responseArray);
                        // Sections split on '§' are: 0 menu classes, 1 specs, 2 compositions, 3
                        // menu goods, 4 remarks, 5 service rings and 6 units. These steps run
                        // outside any transaction. A reply with fewer than seven sections throws
                        // at the first missing one, after the earlier tables have already been
                        // replaced.
                        string[] sBaseInfoCondition = sRemoteBaseInfo.Split('§');

                        // All menu classes are removed before the new ones are inserted. If an
                        // insert fails, the table keeps only the rows written so far.
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuClass");
                        string[] items1 = sBaseInfoCondition[0].Split('↓');
                        for (int i = 0; i < items1.Length - 1; i++)
                        {
                            string[] fields = items1[i].Split('↑');
                            GPParameter[] gps = new GPParameter[7];
                            gps[0] = new GPParameter("@ClassID", fields[0]);
                            gps[1] = new GPParameter("@ClassName0", fields[1]);
                            // ClassName1 and ParentID are trimmed but ClassName0 is not, so the
                            // two name columns can differ by whitespace.
                            gps[2] = new GPParameter("@ClassName1", fields[1].Trim());
                            gps[3] = new GPParameter("@ParentID", fields[2].Trim());
                            gps[4] = new GPParameter("@Flag", fields[3]);
                            gps[5] = new GPParameter("@OrderID", fields[4]);
                            // Every downloaded class is stored with UseYn "0".
                            gps[6] = new GPParameter("@UseYn", "0");
                            sqlcmd = "INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)VALUES(@ClassID,@ClassName0,@ClassName1,@ParentID,@Flag,@OrderID,@UseYn)";
                            SqlHelper.ExecuteNonQuery(sqlcmd, gps);
                        }

                        // Specs are not cleared as a whole. Each received pair of MenuID and
                        // SpeckID is deleted and inserted again, so local specs that are missing
                        // from the reply stay in place.
                        string[] items2 = sBaseInfoCondition[1].Split('↓');
                        for (int i = 0; i < items2.Length - 1; i++)
                        {
                            string[] fields = items2[i].Split('↑');
                            SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuSpeck WHERE MenuID='" + fields[0].Replace("'", "''") + "' AND SpeckID='" + fields[1].Replace("'", "''") + "'");
                            GPParameter[] gps = new GPParameter[10];
                            gps[0] = new GPParameter("@MenuID", fields[0]);
                            gps[1] = new GPParameter("@SpeckID", fields[1]);
                            gps[2] = new GPParameter("@SpeckName", fields[2]);
                            gps[3] = new GPParameter("@SPrice", fields[3]);
                            gps[4] = new GPParameter("@CPrice", fields[4]);
                            gps[5] = new GPParameter("@WPrice", fields[5]);
                            gps[6] = new GPParameter("@MPrice", fields[6]);
                            gps[7] = new GPParameter("@Stock", fields[7]);
                            gps[8] = new GPParameter("@AlarmStock", fields[8]);
                            // Every downloaded spec is stored with IsSale "1", whatever its state
                            // was before.
                            gps[9] = new GPParameter("@IsSale", "1");
                            sqlcmd = "INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,WPrice,MPrice,Stock,AlarmStock,IsSale)VALUES(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@WPrice,@MPrice,@Stock,@AlarmStock,@IsSale)";
                            SqlHelper.ExecuteNonQuery(sqlcmd, gps);
                        }

                        // Menu compositions are replaced completely; each record gives MenuID,
                        // SubMenuID and Nums.
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuCompose");
                        string[] items3 = sBaseInfoCondition[2].Split('↓');
                        for (int i = 0; i < items3.Length - 1; i++)
                        {
                            string[] fields = items3[i].Split('↑');
                            GPParameter[] gps = new GPParameter[3];
                            gps[0] = new GPParameter("@MenuID", fields[0]);
                            gps[1] = new GPParameter("@SubMenuID", fields[1]);
                            gps[2] = new GPParameter("@Nums", fields[2]);
                            sqlcmd = "INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums)VALUES(@MenuID,@SubMenuID,@Nums)";
                            SqlHelper.ExecuteNonQuery(sqlcmd, gps);
                        }

                        // Menu goods links are replaced completely, in the same three-field form.
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuGoods");
                        string[] items4 = sBaseInfoCondition[3].Split('↓');
                        for (int i = 0; i < items4.Length - 1; i++)
                        {
                            string[] fields = items4[i].Split('↑');
                            GPParameter[] gps = new GPParameter[3];
                            gps[0] = new GPParameter("@MenuID", fields[0]);
                            gps[1] = new GPParameter("@GoodsID", fields[1]);
                            gps[2] = new GPParameter("@Nums", fields[2]);
                            sqlcmd = "INSERT INTO TBMenuGoods (MenuID,GoodsID,Nums)VALUES(@MenuID,@GoodsID,@Nums)";
                            SqlHelper.ExecuteNonQuery(sqlcmd, gps);
                        }

                        // Remarks are replaced completely. The single received name fills both
                        // RemarkName0 and RemarkName1.
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBRemark");
                        string[] items5 = sBaseInfoCondition[4].Split('↓');
                        for (int i = 0; i < items5.Length - 1; i++)
                        {
                            string[] fields = items5[i].Split('↑');
                            GPParameter[] gps = new GPParameter[3];
                            gps[0] = new GPParameter("@RemarkID", fields[0]);
                            gps[1] = new GPParameter("@RemarkType", fields[1]);
                            gps[2] = new GPParameter("@RemarkName0", fields[2]);
                            sqlcmd = "INSERT INTO TBRemark (RemarkID,RemarkType,RemarkName0,RemarkName1)VALUES(@RemarkID,@RemarkType,@RemarkName0,@RemarkName0)";
                            SqlHelper.ExecuteNonQuery(sqlcmd, gps);
                        }

                        // Service rings are replaced completely; one name fills both name columns.
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBServiceRing");
                        string[] items6 = sBaseInfoCondition[5].Split('↓');
                        for (int i = 0; i < items6.Length - 1; i++)
                        {
                            string[] fields = items6[i].Split('↑');
                            GPParameter[] gps = new GPParameter[2];
                            gps[0] = new GPParameter("@RingID", fields[0]);
                            gps[1] = new GPParameter("@RingName0", fields[1]);
                            sqlcmd = "INSERT INTO TBServiceRing (RingID,RingName0,RingName1)VALUES(@RingID,@RingName0,@RingName0)";
                            SqlHelper.ExecuteNonQuery(sqlcmd, gps);
                        }

                        // Units are replaced completely; one name fills both name columns and
                        // UseYn is always "0".
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBUnit");
                        string[] items7 = sBaseInfoCondition[6].Split('↓');
                        for (int i = 0; i < items7.Length - 1; i++)
                        {
                            string[] fields = items7[i].Split('↑');
                            GPParameter[] gps = new GPParameter[3];
                            gps[0] = new GPParameter("@UnitID", fields[0]);
                            gps[1] = new GPParameter("@UnitName0", fields[1]);
                            gps[2] = new GPParameter("@UseYn", "0");
                            sqlcmd = "INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn)VALUES(@UnitID,@UnitName0,@UnitName0,@UseYn)";
                            SqlHelper.ExecuteNonQuery(sqlcmd, gps);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Each statement runs on its own, except the chain menus' replacement. A failure
                    // part way through keeps every row written before it and skips the rest of the sync.
                    LogHelper1.WriteLine(ex.Message);
                }
            }

            //备份数据库
            if (!Directory.Exists("DBBack"))
            {
                // "DBBack" and "Record.db" are relative paths, so they resolve against the
                // process's current directory.
                Directory.CreateDirectory("DBBack");
            }
            // bkDbName holds a yyyyMMddHH stamp, which gives at most one backup per clock hour
            // while the form lives.
            if (bkDbName != System.DateTime.Now.ToString("yyyyMMddHH"))
            {
                // The stamp is set before the copy. If the copy throws, the exception leaves the
                // handler and this hour's backup is not tried again.
                bkDbName = System.DateTime.Now.ToString("yyyyMMddHH");
                // Overwrite is true because the name is the same all hour: after a restart in the
                // same hour, the copy replaces that hour's file instead of throwing.
                System.IO.File.Copy("Record.db", "DBBack\\" + bkDbName + ".db", true);

                // Every file in the folder is counted and may be pruned, not only the .db copies.
                string[] backFiles = System.IO.Directory.GetFiles("DBBack");
                // Pruning starts only when there are more than 10 files. At 10 or fewer, nothing
                // is deleted, however old.
                if (backFiles.Length > 10)
                {
                    for (int j = 0; j < backFiles.Length; j++)
                    {
                        // Once pruning starts, every file created more than three days ago is
                        // deleted, even if that leaves fewer than 10. For example, 12 files of
                        // which 5 are older than three days leaves 7.
                        if (System.IO.File.GetCreationTime(backFiles[j]) < DateTime.Now.AddDays(-3))
                        {
                            System.IO.File.Delete(backFiles[j]);
                        }
                    }
                }
            }
        }
    }
}
