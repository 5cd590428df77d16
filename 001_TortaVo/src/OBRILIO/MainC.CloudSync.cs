/*
 * Runs as the DoWork handler of a BackgroundWorker and does four jobs in order: it fetches shop
 * info, sends birthday text messages once a day, pulls remote sales and menu data into the local
 * database, and copies Record.db once an hour. Each remote call posts form fields with WebClient
 * to a path under ParamInfo.HTTPS plus the MSW_IP app setting, then reads the reply as UTF-8 text.
 * Sync replies put '§' between sections, '↓' between records and '↑' between fields, and a field's
 * position in its array decides which column it fills. State is shared through static ParamInfo
 * values and the form fields sRemoteInfo, sRemoteBaseInfo and bkDbName. SERVER_IP holds the
 * yyyyMMdd date of the last birthday pass and bkDbName holds the yyyyMMddHH stamp of the last
 * backup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Web;
using System.Configuration;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.ComponentModel;
using TortaVo.GPSkin.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    public partial class MainC : SkinForm
    {

        /// <summary>
        /// Steps run one after another on the worker thread, and each later step runs whatever the
        /// earlier steps returned. A failed shop-info fetch or SMS count does not stop the sync or
        /// the backup. A failure inside the sync block skips the rest of the sync but still lets
        /// the backup run.
        /// </summary>
        private void worker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The shop-info fetch runs only when LOGIN_GUBUM is 2, 3 or 4. With any other value,
            // WEIXIN_TYPE and HAOCANYIN_NIANFEI keep the values they already had.
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                // A new WebClient is made for each request in this method, and each one sends a
                // form-urlencoded body built from a NameValueCollection.
                WebClient wbClient = new WebClient();
                wbClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // The shop is identified here by ParamInfo.SHOP_ID. The SMS calls further down
                // send ParamInfo.VPN_ID under the key shopID instead.
                NameValueCollection nvc = new NameValueCollection();
                //获取门店加密数据类型、服务器费用
                nvc.Add("shopId", ParamInfo.SHOP_ID);
                // Any failure in the request or in parsing the reply lands in the catch below. The
                // method then moves on to the daily SMS step.
                try
                {
                    // UploadValues blocks until the server replies. If the MSW_IP setting is
                    // missing, Get returns null and the ToString call throws, which is also caught
                    // below.
                    Byte[] retdata = wbClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetShopYunInfo/0", "POST", nvc);
                    string resultData = System.Text.Encoding.UTF8.GetString(retdata);
                    // The reply is read as two values split by '|'. For example, "A|B" sets
                    // WEIXIN_TYPE to "A" and HAOCANYIN_NIANFEI to "B".
                    ParamInfo.WEIXIN_TYPE = resultData.Split('|')[0];
                    // A reply with no '|' has only one piece, so index 1 throws. In that case
                    // WEIXIN_TYPE has already been set from the whole reply, but HAOCANYIN_NIANFEI
                    // is left unchanged.
                    ParamInfo.HAOCANYIN_NIANFEI = resultData.Split('|')[1];
                }
                catch (Exception ex)
                {
                    // The exception text is shown in a message box, and the handler then goes on
                    // with the remaining steps.
                    MessageBox.Show(ex.Message);
                }
            }

            // SERVER_IP is compared as text with today's date in yyyyMMdd form. Any other value,
            // including an empty one, counts as the first start of the day.
            if (ParamInfo.SERVER_IP != DateTime.Now.ToString("yyyyMMdd"))
            { //当日第一次启动系统
                // The day is marked as done before any message is sent. A failed send is not
                // retried until the next day.
                ParamInfo.SERVER_IP = DateTime.Now.ToString("yyyyMMdd");
                // The date is also written to every row of TBSystemConfig, so a restart later the
                // same day finds it there and skips the birthday pass. The date text comes from
                // the clock and is pasted straight into the SQL.
                SqlHelper.ExecuteNonQuery("update TBSystemConfig set ServerIP='" + DateTime.Now.ToString("yyyyMMdd") + "'");
                // Birthday messages need both a LOGIN_GUBUM of 2, 3 or 4 and ParamInfo.CHAIN_MEM
                // set. Otherwise the day is still marked as done above and nothing is sent.
                if ((ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4) && ParamInfo.CHAIN_MEM)
                {//是联锁门店 直接发送会员生日祝福
                 //每天首次进入系统后 取短信总数 如果为零 看会员中有没有生日且是接受短信的 有的话提示短信不足
                 //非零 要发生日会员短信 判断当前会员的短信是否打开  读出生日会员逐一发送
                    string all = "0";
                    // The remaining SMS count is fetched first. Its raw reply text decides whether
                    // messages are sent or the dialog is shown.
                    WebClient wbClients = new WebClient();
                    wbClients.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    NameValueCollection nvcs = new NameValueCollection();
                    // This call sends ParamInfo.VPN_ID under the key shopID, unlike the shop-info
                    // call, which sends SHOP_ID under shopId.
                    nvcs.Add("shopID", ParamInfo.VPN_ID);
                    try
                    {
                        // The reply is kept as text and is never parsed as a number. Only the
                        // exact string "0" is treated as empty below.
                        Byte[] retdata = wbClients.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetSMSCount/0", "POST", nvcs);
                        // If the request throws, all keeps its starting value "0", so a failed
                        // count leads to the same path as a count of zero.
                        all = System.Text.Encoding.UTF8.GetString(retdata);
                    }
                    catch (Exception ex)
                    {
                        // The exception is caught and dropped, so a failed count request shows no
                        // message of its own.
                        string err = ex.Message;
                    }
                    // The comparison is an exact string match. A reply such as "00", " 0" or an
                    // error page goes to the sending branch, not to this one.
                    if (all == "0")
                    {
                        // The dialog is shown only if at least one member type has SMSYN=1.
                        // Whether any member actually has a birthday today is not checked here.
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberType where SMSYN=1")) > 0)
                        {
                            // ShowDialog is modal, so the worker waits here until the SMSTishi
                            // dialog is closed before the sync and backup steps run.
                            SMSTishi smsTishi = new SMSTishi();
                            // After the dialog closes, no messages are sent this day, because
                            // SERVER_IP was already set to today.
                            smsTishi.ShowDialog();
                        }
                    }
                    else
                    {
                        // Birthday is compared with today's month and day only, as the
                        // trailing -MM-dd of the yyyy-MM-dd text, so the birth year is ignored.
                        DataTable dt = SqlHelper.ExecuteTables("select * from TBMenberInfo where Birthday like '%-" + DateTime.Now.ToString("MM-dd") + "' and MenberTypeID in (select MenberTypeID from TBMenberType where SMSYN=1)");
                        // One request is sent per selected member, one after another. Each request
                        // waits for the previous one to finish.
                        for (int jj = 0; jj < dt.Rows.Count; jj++)
                        {
                            // Only phone values that are exactly 11 characters after trimming are
                            // sent. Shorter, longer or empty numbers are skipped without any
                            // message.
                            if (dt.Rows[jj]["phone"].ToString().Trim().Length == 11)
                            {
                                // The inner wbClient and nvc are declared inside this block, so
                                // they do not clash with the shop-info variables of the same names
                                // above.
                                WebClient wbClient = new WebClient();
                                wbClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                                NameValueCollection nvc = new NameValueCollection();
                                // Each request carries the shop key, the trimmed phone number and
                                // the text body under the form keys shopID, tel and con.
                                nvc.Add("shopID", ParamInfo.VPN_ID);
                                nvc.Add("tel", dt.Rows[jj]["phone"].ToString().Trim());
                                // The message greets the member by MenberName0 and names the shop
                                // by ParamInfo.SHOP_NM. The member name is inserted as it is
                                // stored, so an empty name gives a greeting with no name.
                                string con = "亲爱的" + dt.Rows[jj]["MenberName0"].ToString() + "会员，在这专属您的美好日子里，" + ParamInfo.SHOP_NM + "祝福您生日快乐！";
                                // The SITE_NM app setting is added at the end inside 【】 brackets.
                                // If that setting is missing, the indexer returns null and
                                // ToString throws outside the try, which ends this handler.
                                con += "【" + ConfigurationManager.AppSettings["SITE_NM"].ToString() + "】";
                                nvc.Add("con", con);
                                // A failed send is skipped, so the remaining members and the
                                // sync and backup steps below still run.
                                try
                                {
                                    // The reply is decoded but not checked, so the server's answer
                                    // has no effect on the remaining loop.
                                    Byte[] retdata = wbClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SendYudingSMS/0", "POST", nvc);
                                    string retStr = System.Text.Encoding.UTF8.GetString(retdata);
                                }
                                catch (Exception ex)
                                {
                                    // The error text is kept only in a local variable and nothing
                                    // is logged. The loop moves on to the next member.
                                    string err = ex.Message;
                                }
                            }
                        }
                    }
                }
            }
            //主机主动从互联网上同步数据到本地数据库（本地数据库永远只保存最新数据，不保存历史数据）
            if (ParamInfo.LOGIN_GUBUM == 3)
            {
                // The download runs only when LOGIN_GUBUM is 3. The whole download, and the chain
                // base-info block inside it, share the one try whose catch logs the error.
                WebClient wbClient = new WebClient();
                wbClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                NameValueCollection nvc = new NameValueCollection();
                // The shop is sent under the key yingye_data. The same nvc is reused later for the
                // chain request, so that request also carries this key.
                nvc.Add("yingye_data", ParamInfo.SHOP_ID);
                try
                {
                    // The reply holds four sections, one for each table synced below. Their order
                    // is table list, check-in, consumption list and finished consumption list.
                    Byte[] retdata = wbClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/DownConsumData/0", "POST", nvc);
                    // sRemoteInfo is a form field, so the last reply stays readable elsewhere in
                    // MainC after this handler returns.
                    sRemoteInfo = System.Text.Encoding.UTF8.GetString(retdata);
                    string sql = "";
                    GPParameter[] pcs;
                    // "§§§" is four empty sections, meaning no rows. In that case all four loops
                    // are skipped, but the chain block below still runs.
                    if (sRemoteInfo != "§§§")
                    {
                        // A reply with fewer than three '§' separators yields fewer than four
                        // parts. Indexing remoteData2[3] then throws, and nothing at all is
                        // written.
                        string[] remoteData2 = sRemoteInfo.Split('§');
                        // Every record ends with '↓', so the last piece after the split is empty.
                        // That is why each loop runs to Length - 1. For example, "a↓b↓" splits
                        // into "a", "b" and "", and only k = 0 and k = 1 are processed.
                        string[] remoteData2_0 = remoteData2[0].Split('↓');//餐台CRM表数据
                        string[] remoteData2_1 = remoteData2[1].Split('↓');//消费单CRM表数据
                        string[] remoteData2_2 = remoteData2[2].Split('↓');//消费明细CRM表数据
                        string[] remoteData2_3 = remoteData2[3].Split('↓');//赠送明细CRM表数据
                        // DateTime.TryParse always assigns its out value. A field it cannot parse
                        // becomes DateTime.MinValue, not the DateTime.Now set here.
                        DateTime checkInTime = DateTime.Now;
                        DateTime endTime = DateTime.Now;
                        DateTime fanDate = DateTime.Now;
                        DataTable dtTemps;
                        string bStocks;
                        // Table rows are only updated and never inserted. A TableID that is not in
                        // the local TBTableList matches no row and changes nothing.
                        for (int k = 0; k < remoteData2_0.Length - 1; k++)
                        {
                            string[] TBTableListArr = remoteData2_0[k].Split('↑');//TBTableList
                            // Field 5 is check-in time. An empty or unreadable value is stored as
                            // "0001-01-01 00:00:00" because of the MinValue rule above.
                            DateTime.TryParse(TBTableListArr[5], out checkInTime);
                            pcs = new GPParameter[7];
                            pcs[0] = new GPParameter("@TableID", TBTableListArr[0]);
                            pcs[1] = new GPParameter("@TableState", TBTableListArr[1]);
                            // InputID and BookingID are trimmed before binding, while the other
                            // table-list fields are stored exactly as received.
                            pcs[2] = new GPParameter("@InputID", TBTableListArr[2].Trim());
                            pcs[3] = new GPParameter("@BookingID", TBTableListArr[3].Trim());
                            pcs[4] = new GPParameter("@Amount", TBTableListArr[4]);
                            // This column is bound as formatted text, while the TBCheckIn times
                            // further down are bound as DateTime values.
                            pcs[5] = new GPParameter("@CheckInTime", checkInTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            pcs[6] = new GPParameter("@UserID", TBTableListArr[6]);
                            sql = "update TBTableList set TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID where TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(sql, pcs);
                        }
                        // Each check-in record needs at least 49 fields. Index 48 carries the
                        // UpState flag that picks the branch, and a shorter record throws and ends
                        // the sync.
                        for (int k = 0; k < remoteData2_1.Length - 1; k++)
                        {
                            string[] TBCheckInArr = remoteData2_1[k].Split('↑');//TBCheckIn
                            //UpState为1的记录表示是主机自己产生的数据 不用从CRM上下载（但是小机可以下载）
                            if (TBCheckInArr[48] == "1")
                            {
                                // When the flag is "1" and a local row with this InputID already
                                // exists, the record is skipped, so the local row wins. SqlText
                                // doubles quotes because the ID is pasted into the SQL text.
                                if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBCheckIn where InputID='" + SqlText(TBCheckInArr[0]) + "'")) > 0)
                                    continue;//表示自己门店已经产生过
                            }
                            else if (TBCheckInArr[48] == "2")
                            {//表示是从CRM上下载的 但因为联锁还要接受门店成员的消费 所以在更新之前要大数据里的原来记录删除
                                // When the flag is "2", the local row is removed and then inserted
                                // again from the remote data, so the remote version replaces it.
                                SqlHelper.ExecuteNonQuery("delete from TBCheckIn where InputID=@InputID", new GPParameter[] { new GPParameter("@InputID", TBCheckInArr[0]) });
                            }
                            // Fields 5, 38 and 46 are the start, end and FanDate times. An empty
                            // end time is stored as DateTime.MinValue.
                            DateTime.TryParse(TBCheckInArr[5], out checkInTime);
                            DateTime.TryParse(TBCheckInArr[38], out endTime);
                            DateTime.TryParse(TBCheckInArr[46], out fanDate);

                            // Parameters 0 to 47 match fields 0 to 47 one for one. The UpState
                            // field is not bound, because the SQL writes the constant 1 for it.
                            pcs = new GPParameter[48];
                            pcs[0] = new GPParameter("@InputID", TBCheckInArr[0]);
                            pcs[1] = new GPParameter("@CheckInFlag", TBCheckInArr[1]);
                            pcs[2] = new GPParameter("@TableID", TBCheckInArr[2]);
                            pcs[3] = new GPParameter("@GuestCount", TBCheckInArr[3]);
                            pcs[4] = new GPParameter("@GuestName", TBCheckInArr[4]);
                            pcs[5] = new GPParameter("@StrTime", checkInTime);
                            pcs[6] = new GPParameter("@StrWorkTime", TBCheckInArr[6]);
                            pcs[7] = new GPParameter("@StrUserID", TBCheckInArr[7]);
                            pcs[8] = new GPParameter("@StrPlaceID", TBCheckInArr[8]);
                            pcs[9] = new GPParameter("@StrCounterID", TBCheckInArr[9]);
                            pcs[10] = new GPParameter("@StrOrderID", TBCheckInArr[10]);
                            pcs[11] = new GPParameter("@GroupID", TBCheckInArr[11]);
                            pcs[12] = new GPParameter("@ConsumPrice", TBCheckInArr[12]);
                            pcs[13] = new GPParameter("@BaseConsume", TBCheckInArr[13]);
                            pcs[14] = new GPParameter("@Service", TBCheckInArr[14]);
                            pcs[15] = new GPParameter("@Rate", TBCheckInArr[15]);
                            pcs[16] = new GPParameter("@SumShould", TBCheckInArr[16]);
                            pcs[17] = new GPParameter("@CardDisCount", TBCheckInArr[17]);
                            pcs[18] = new GPParameter("@DisCountType", TBCheckInArr[18]);
                            pcs[19] = new GPParameter("@DisCountCard", TBCheckInArr[19]);
                            pcs[20] = new GPParameter("@PointCard", TBCheckInArr[20]);
                            pcs[21] = new GPParameter("@PointNum", TBCheckInArr[21]);
                            pcs[22] = new GPParameter("@SuiyiDisCount", TBCheckInArr[22]);
                            pcs[23] = new GPParameter("@DJDisCount", TBCheckInArr[23]);
                            pcs[24] = new GPParameter("@ReceivedCard", TBCheckInArr[24]);
                            pcs[25] = new GPParameter("@MenberID", TBCheckInArr[25]);
                            pcs[26] = new GPParameter("@CardID", TBCheckInArr[26]);
                            pcs[27] = new GPParameter("@ReceivedTicket", TBCheckInArr[27]);
                            pcs[28] = new GPParameter("@ReceivedIC", TBCheckInArr[28]);
                            pcs[29] = new GPParameter("@ICCardNO", TBCheckInArr[29]);
                            pcs[30] = new GPParameter("@ReceivedCredit", TBCheckInArr[30]);
                            pcs[31] = new GPParameter("@CompanyID", TBCheckInArr[31]);
                            pcs[32] = new GPParameter("@IsSettle", TBCheckInArr[32]);
                            pcs[33] = new GPParameter("@SettleType", TBCheckInArr[33]);
                            pcs[34] = new GPParameter("@ReceivedCash", TBCheckInArr[34]);
                            pcs[35] = new GPParameter("@SumCost", TBCheckInArr[35]);
                            pcs[36] = new GPParameter("@MPrice", TBCheckInArr[36]);
                            pcs[37] = new GPParameter("@Memos", TBCheckInArr[37]);
                            pcs[38] = new GPParameter("@EndTime", endTime);
                            pcs[39] = new GPParameter("@EndWorkTime", TBCheckInArr[39]);
                            pcs[40] = new GPParameter("@EndUserID", TBCheckInArr[40]);
                            pcs[41] = new GPParameter("@EndPlaceID", TBCheckInArr[41]);
                            pcs[42] = new GPParameter("@EndCounterID", TBCheckInArr[42]);
                            pcs[43] = new GPParameter("@EndOrderID", TBCheckInArr[43]);
                            pcs[44] = new GPParameter("@Invoice", TBCheckInArr[44]);
                            pcs[45] = new GPParameter("@Deposit", TBCheckInArr[45]);
                            pcs[46] = new GPParameter("@FanDate", fanDate);
                            pcs[47] = new GPParameter("@InputIDP", TBCheckInArr[47]);
                            // The column list and the VALUES list follow the same order as the
                            // parameters, so adding a column means changing all three in the same
                            // order.
                            sql = "INSERT INTO TBCheckIn (";
                            sql += "InputID,";
                            sql += "CheckInFlag,";
                            sql += "TableID,";
                            sql += "GuestCount,";
                            sql += "GuestName,";
                            sql += "StrTime,";
                            sql += "StrWorkTime,";
                            sql += "StrUserID,";
                            sql += "StrPlaceID,";
                            sql += "StrCounterID,";
                            sql += "StrOrderID,";
                            sql += "GroupID,";
                            sql += "ConsumPrice,";
                            sql += "BaseConsume,";
                            sql += "Service,";
                            sql += "Rate,";
                            sql += "SumShould,";
                            sql += "CardDisCount,";
                            sql += "DisCountType,";
                            sql += "DisCountCard,";
                            sql += "PointCard,";
                            sql += "PointNum,";
                            sql += "SuiyiDisCount,";
                            sql += "DJDisCount,";
                            sql += "ReceivedCard,";
                            sql += "MenberID,";
                            sql += "CardID,";
                            sql += "ReceivedTicket,";
                            sql += "ReceivedIC,";
                            sql += "ICCardNO,";
                            sql += "ReceivedCredit,";
                            sql += "CompanyID,";
                            sql += "IsSettle,";
                            sql += "SettleType,";
                            sql += "ReceivedCash,";
                            sql += "SumCost,";
                            sql += "MPrice,";
                            sql += "Memos,";
                            sql += "EndTime,";
                            sql += "EndWorkTime,";
                            sql += "EndUserID,";
                            sql += "EndPlaceID,";
                            sql += "EndCounterID,";
                            sql += "EndOrderID,";
                            sql += "Invoice,";
                            sql += "Deposit,";
                            sql += "FanDate,";
                            sql += "InputIDP,";
                            // For a flag other than "1" or "2", no check is made before this
                            // insert, so an InputID already present locally is inserted again.
                            sql += "UpState)";
                            sql += "VALUES";
                            sql += "(@InputID,";
                            sql += "@CheckInFlag,";
                            sql += "@TableID,";
                            sql += "@GuestCount,";
                            sql += "@GuestName,";
                            sql += "@StrTime,";
                            sql += "@StrWorkTime,";
                            sql += "@StrUserID,";
                            sql += "@StrPlaceID,";
                            sql += "@StrCounterID,";
                            sql += "@StrOrderID,";
                            sql += "@GroupID,";
                            sql += "@ConsumPrice,";
                            sql += "@BaseConsume,";
                            sql += "@Service,";
                            sql += "@Rate,";
                            sql += "@SumShould,";
                            sql += "@CardDisCount,";
                            sql += "@DisCountType,";
                            sql += "@DisCountCard,";
                            sql += "@PointCard,";
                            sql += "@PointNum,";
                            sql += "@SuiyiDisCount,";
                            sql += "@DJDisCount,";
                            sql += "@ReceivedCard,";
                            sql += "@MenberID,";
                            sql += "@CardID,";
                            sql += "@ReceivedTicket,";
                            sql += "@ReceivedIC,";
                            sql += "@ICCardNO,";
                            sql += "@ReceivedCredit,";
                            sql += "@CompanyID,";
                            sql += "@IsSettle,";
                            sql += "@SettleType,";
                            sql += "@ReceivedCash,";
                            sql += "@SumCost,";
                            sql += "@MPrice,";
                            sql += "@Memos,";
                            sql += "@EndTime,";
                            sql += "@EndWorkTime,";
                            sql += "@EndUserID,";
                            sql += "@EndPlaceID,";
                            sql += "@EndCounterID,";
                            sql += "@EndOrderID,";
                            sql += "@Invoice,";
                            sql += "@Deposit,";
                            sql += "@FanDate,";
                            sql += "@InputIDP,";
                            // Every row inserted here gets UpState 1, so on a later run the "1"
                            // branch treats a row with the same InputID as already present.
                            sql += "1)";
                            SqlHelper.ExecuteNonQuery(sql, pcs);
                        }
                        // Consumption detail records are keyed by InputID plus OrderNo. Index 22
                        // is their UpState flag, and the insert needs fields 0 to 22.
                        for (int k = 0; k < remoteData2_2.Length - 1; k++)
                        {
                            string[] TBConsumListArr = remoteData2_2[k].Split('↑');//TBConsumList
                            // The local menu view supplies IsStock and PlaceID for the menu in
                            // field 2. The ID is quote-escaped because it is pasted into the SQL.
                            dtTemps = SqlHelper.ExecuteTables("SELECT IsStock,PlaceID FROM ViewMenuList WHERE MenuID='" + SqlText(TBConsumListArr[2]) + "'");
                            // The default "0" keeps Convert.ToInt32 working when the menu is not
                            // found locally. In that case the remote PlaceID is kept.
                            bStocks = "0";
                            if (dtTemps.Rows.Count > 0)
                            {
                                bStocks = dtTemps.Rows[0]["IsStock"].ToString();
                                // When the menu is found locally, the remote PlaceID is
                                // overwritten with the local one, so field 17 holds the local
                                // value when it is bound as @PlaceID.
                                TBConsumListArr[17] = dtTemps.Rows[0]["PlaceID"].ToString();
                            }
                            // Flag "1" keeps the local copy when it already exists. Otherwise
                            // SetStockInfo is called with the count in field 11, a third argument
                            // chosen by the BuyFlag in field 8 (1 gives 1, 2 gives -1, and any
                            // other value makes no call), and IsStock.
                            if (TBConsumListArr[22] == "1")
                            {
                                if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBConsumList where InputID='" + SqlText(TBConsumListArr[0]) + "' and OrderNo='" + SqlText(TBConsumListArr[1]) + "'")) > 0)
                                    continue;//表示自己门店已经产生过
                                // Convert.ToDecimal throws if the count is not numeric. That ends
                                // the whole sync, including the chain block, and leaves earlier
                                // rows already written.
                                if (TBConsumListArr[8] == "1")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[11]), 1, Convert.ToInt32(bStocks));
                                else if (TBConsumListArr[8] == "2")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[11]), -1, Convert.ToInt32(bStocks));
                            }
                            else if (TBConsumListArr[22] == "2")
                            {
                                // With flag "2", BuyFlag 3 passes 0 and BuyFlag 2 passes -1 to
                                // SetStockInfo. Any other BuyFlag makes no stock call, and the
                                // local row is deleted before it is inserted again.
                                if (TBConsumListArr[8] == "3")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[11]), 0, Convert.ToInt32(bStocks));
                                else if (TBConsumListArr[8] == "2")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[11]), -1, Convert.ToInt32(bStocks));
                                // The old row is removed so that the insert below does not add a
                                // second copy of the same InputID and OrderNo.
                                SqlHelper.ExecuteNonQuery("delete from TBConsumList where InputID=@InputID and OrderNo=@OrderNo", new GPParameter[] { new GPParameter("@InputID", TBConsumListArr[0]), new GPParameter("@OrderNo", TBConsumListArr[1]) });
                            }
                            // Whatever the flag, any matching row in TBEndConsumList is removed,
                            // so the item moves from the finished list back to the open list.
                            SqlHelper.ExecuteNonQuery("delete from TBEndConsumList where InputID=@InputID and OrderNo=@OrderNo", new GPParameter[] { new GPParameter("@InputID", TBConsumListArr[0]), new GPParameter("@OrderNo", TBConsumListArr[1]) });
                            // BuyTime comes from field 7. If it cannot be parsed, it becomes
                            // DateTime.MinValue.
                            DateTime.TryParse(TBConsumListArr[7], out checkInTime);
                            // The 22 parameters bind fields 0 to 21 in order. Field 17 holds the
                            // local PlaceID when the menu was found.
                            pcs = new GPParameter[22];
                            pcs[0] = new GPParameter("@InputID", TBConsumListArr[0]);
                            pcs[1] = new GPParameter("@OrderNo", TBConsumListArr[1]);
                            pcs[2] = new GPParameter("@MenuID", TBConsumListArr[2]);
                            pcs[3] = new GPParameter("@SPrice", TBConsumListArr[3]);
                            pcs[4] = new GPParameter("@CPrice", TBConsumListArr[4]);
                            pcs[5] = new GPParameter("@MPrice", TBConsumListArr[5]);
                            pcs[6] = new GPParameter("@Rate", TBConsumListArr[6]);
                            pcs[7] = new GPParameter("@BuyTime", checkInTime);
                            pcs[8] = new GPParameter("@BuyFlag", TBConsumListArr[8]);
                            pcs[9] = new GPParameter("@TargetID", TBConsumListArr[9]);
                            pcs[10] = new GPParameter("@BuyType", TBConsumListArr[10]);
                            pcs[11] = new GPParameter("@Counts", TBConsumListArr[11]);
                            pcs[12] = new GPParameter("@CountFlag", TBConsumListArr[12]);
                            pcs[13] = new GPParameter("@States", TBConsumListArr[13]);
                            pcs[14] = new GPParameter("@InUser", TBConsumListArr[14]);
                            pcs[15] = new GPParameter("@TerminalID", TBConsumListArr[15]);
                            pcs[16] = new GPParameter("@Memos", TBConsumListArr[16]);
                            pcs[17] = new GPParameter("@PlaceID", TBConsumListArr[17]);
                            pcs[18] = new GPParameter("@MenuType", TBConsumListArr[18]);
                            pcs[19] = new GPParameter("@UnitID", TBConsumListArr[19]);
                            pcs[20] = new GPParameter("@ClassID", TBConsumListArr[20]);
                            pcs[21] = new GPParameter("@MenuName", TBConsumListArr[21]);
                            // The column order matches the parameter order. UpState is again
                            // written as the constant 1 and is not taken from the remote flag.
                            sql = "INSERT INTO TBConsumList (";
                            sql += "InputID,";
                            sql += "OrderNo,";
                            sql += "MenuID,";
                            sql += "SPrice,";
                            sql += "CPrice,";
                            sql += "MPrice,";
                            sql += "Rate,";
                            sql += "BuyTime,";
                            sql += "BuyFlag,";
                            sql += "TargetID,";
                            sql += "BuyType,";
                            sql += "Counts,";
                            sql += "CountFlag,";
                            sql += "States,";
                            sql += "InUser,";
                            sql += "TerminalID,";
                            sql += "Memos,";
                            sql += "PlaceID,";
                            sql += "MenuType,";
                            sql += "UnitID,";
                            sql += "ClassID,";
                            sql += "MenuName,";
                            sql += "UpState)";
                            sql += "VALUES";
                            sql += "(@InputID,";
                            sql += "@OrderNo,";
                            sql += "@MenuID,";
                            sql += "@SPrice,";
                            sql += "@CPrice,";
                            sql += "@MPrice,";
                            sql += "@Rate,";
                            sql += "@BuyTime,";
                            sql += "@BuyFlag,";
                            sql += "@TargetID,";
                            sql += "@BuyType,";
                            sql += "@Counts,";
                            sql += "@CountFlag,";
                            sql += "@States,";
                            sql += "@InUser,";
                            sql += "@TerminalID,";
                            sql += "@Memos,";
                            sql += "@PlaceID,";
                            sql += "@MenuType,";
                            sql += "@UnitID,";
                            sql += "@ClassID,";
                            sql += "@MenuName,";
                            sql += "1)";
                            // For a flag other than "1" or "2", there is no stock call and no
                            // delete from TBConsumList before this insert.
                            SqlHelper.ExecuteNonQuery(sql, pcs);
                        }
                        // Finished-consumption records use one more field than open ones. ZPrice
                        // sits at index 4, so BuyFlag moves to 9, Counts to 12 and the UpState
                        // flag to 23.
                        for (int k = 0; k < remoteData2_3.Length - 1; k++)
                        {
                            string[] TBConsumListArr = remoteData2_3[k].Split('↑');//TBEndConsumList
                            // The PlaceID override from the menu view is not applied in this loop,
                            // so the remote PlaceID in field 17 is stored as it is.
                            if (TBConsumListArr[23] == "1")
                            {//表示客户端生成的 以客户端的为准
                                // As with the open list, a local row with the same InputID and
                                // OrderNo makes flag "1" skip the record with no stock change.
                                if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBEndConsumList where InputID='" + SqlText(TBConsumListArr[0]) + "' and OrderNo='" + SqlText(TBConsumListArr[1]) + "'")) > 0)
                                    continue;//表示自己门店已经产生过
                                // IsStock is read once for each SetStockInfo call with its own
                                // query. The count comes from field 12, and the third argument
                                // follows the same BuyFlag rules as the open list.
                                if (TBConsumListArr[9] == "1")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[12]), 1, Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + SqlText(TBConsumListArr[2]) + "'")));
                                else if (TBConsumListArr[9] == "2")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[12]), -1, Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + SqlText(TBConsumListArr[2]) + "'")));
                            }
                            else if (TBConsumListArr[23] == "2")
                            {
                                // Flag "2" passes 0 for BuyFlag 3 and -1 for BuyFlag 2. It then
                                // deletes the local finished row before inserting it again.
                                if (TBConsumListArr[9] == "3")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[12]), 0, Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + SqlText(TBConsumListArr[2]) + "'")));
                                else if (TBConsumListArr[9] == "2")
                                    new BaseForm().SetStockInfo(TBConsumListArr[2], Convert.ToDecimal(TBConsumListArr[12]), -1, Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='" + SqlText(TBConsumListArr[2]) + "'")));

                                // This removal is what stops the insert below from adding a second
                                // finished row with the same InputID and OrderNo.
                                SqlHelper.ExecuteNonQuery("delete from TBEndConsumList where InputID=@InputID and OrderNo=@OrderNo", new GPParameter[] { new GPParameter("@InputID", TBConsumListArr[0]), new GPParameter("@OrderNo", TBConsumListArr[1]) });
                            }
                            // The matching open row is always removed, so an item sits in only one
                            // of the two lists after it is synced.
                            SqlHelper.ExecuteNonQuery("delete from TBConsumList where InputID=@InputID and OrderNo=@OrderNo", new GPParameter[] { new GPParameter("@InputID", TBConsumListArr[0]), new GPParameter("@OrderNo", TBConsumListArr[1]) });
                            // BuyTime for finished rows comes from field 8. It is one index later
                            // than in the open list because of ZPrice.
                            DateTime.TryParse(TBConsumListArr[8], out checkInTime);
                            // The 23 parameters bind fields 0 to 22. The flag at 23 is not stored,
                            // and UpState is written as 1.
                            pcs = new GPParameter[23];
                            pcs[0] = new GPParameter("@InputID", TBConsumListArr[0]);
                            pcs[1] = new GPParameter("@OrderNo", TBConsumListArr[1]);
                            pcs[2] = new GPParameter("@MenuID", TBConsumListArr[2]);
                            pcs[3] = new GPParameter("@SPrice", TBConsumListArr[3]);
                            pcs[4] = new GPParameter("@ZPrice", TBConsumListArr[4]);
                            pcs[5] = new GPParameter("@CPrice", TBConsumListArr[5]);
                            pcs[6] = new GPParameter("@MPrice", TBConsumListArr[6]);
                            pcs[7] = new GPParameter("@Rate", TBConsumListArr[7]);
                            pcs[8] = new GPParameter("@BuyTime", checkInTime);
                            pcs[9] = new GPParameter("@BuyFlag", TBConsumListArr[9]);
                            pcs[10] = new GPParameter("@TargetID", TBConsumListArr[10]);
                            pcs[11] = new GPParameter("@BuyType", TBConsumListArr[11]);
                            pcs[12] = new GPParameter("@Counts", TBConsumListArr[12]);
                            pcs[13] = new GPParameter("@CountFlag", TBConsumListArr[13]);
                            pcs[14] = new GPParameter("@InUser", TBConsumListArr[14]);
                            pcs[15] = new GPParameter("@TerminalID", TBConsumListArr[15]);
                            pcs[16] = new GPParameter("@Memos", TBConsumListArr[16]);
                            pcs[17] = new GPParameter("@PlaceID", TBConsumListArr[17]);
                            pcs[18] = new GPParameter("@MenuType", TBConsumListArr[18]);
                            pcs[19] = new GPParameter("@UnitID", TBConsumListArr[19]);
                            pcs[20] = new GPParameter("@ClassID", TBConsumListArr[20]);
                            pcs[21] = new GPParameter("@SettleType", TBConsumListArr[21]);
                            pcs[22] = new GPParameter("@MenuName", TBConsumListArr[22]);
                            // The column order follows the parameters, with ZPrice after SPrice
                            // and SettleType before MenuName.
                            sql = "INSERT INTO TBEndConsumList (";
                            sql += "InputID,";
                            sql += "OrderNo,";
                            sql += "MenuID,";
                            sql += "SPrice,";
                            sql += "ZPrice,";
                            sql += "CPrice,";
                            sql += "MPrice,";
                            sql += "Rate,";
                            sql += "BuyTime,";
                            sql += "BuyFlag,";
                            sql += "TargetID,";
                            sql += "BuyType,";
                            sql += "Counts,";
                            sql += "CountFlag,";
                            sql += "InUser,";
                            sql += "TerminalID,";
                            sql += "Memos,";
                            sql += "PlaceID,";
                            sql += "MenuType,";
                            sql += "UnitID,";
                            sql += "ClassID,";
                            sql += "SettleType,";
                            sql += "MenuName,";
                            sql += "UpState)";
                            sql += "VALUES";
                            sql += "(@InputID,";
                            sql += "@OrderNo,";
                            sql += "@MenuID,";
                            sql += "@SPrice,";
                            sql += "@ZPrice,";
                            sql += "@CPrice,";
                            sql += "@MPrice,";
                            sql += "@Rate,";
                            sql += "@BuyTime,";
                            sql += "@BuyFlag,";
                            sql += "@TargetID,";
                            sql += "@BuyType,";
                            sql += "@Counts,";
                            sql += "@CountFlag,";
                            sql += "@InUser,";
                            sql += "@TerminalID,";
                            sql += "@Memos,";
                            sql += "@PlaceID,";
                            sql += "@MenuType,";
                            sql += "@UnitID,";
                            sql += "@ClassID,";
                            sql += "@SettleType,";
                            sql += "@MenuName,";
                            sql += "1)";
                            // One insert is run per record with no transaction, so an exception
                            // partway through keeps the rows already written.
                            SqlHelper.ExecuteNonQuery(sql, pcs);
                        }
                    }
                    //连锁额外处理
                    if (ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2")
                    {
                        //从CRM服务器下载连锁基本资料 
                        string mids = "";
                        // The chain block runs even when the consumption reply was "§§§", because
                        // it is outside that check and only needs the SYS_TYPE setting to be "2".
                        DataTable dt = SqlHelper.ExecuteTables("select MenuID from TBMenuList where IsChainMenu=1");
                        for (int jj = 0; jj < dt.Rows.Count; jj++)
                            mids = mids + dt.Rows[jj]["MenuID"].ToString() + "↑";
                        // nvc still holds yingye_data from the first request, so this post sends
                        // both yingye_data and mids.
                        nvc.Add("mids", mids);
                        // The same wbClient instance is reused for a second blocking post. Any
                        // exception here is caught by the outer catch and logged.
                        retdata = wbClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/DownChainBaseInfo/0", "POST", nvc);
                        // sRemoteBaseInfo is a form field, like sRemoteInfo, and keeps the last
                        // base-info reply.
                        sRemoteBaseInfo = System.Text.Encoding.UTF8.GetString(retdata);
                        // Eight '§' signs with nothing between them mean no changes in any of the
                        // eight sections, so all base-info handling is skipped.
                        if (sRemoteBaseInfo != "§§§§§§§§")
                        {
                            sql = "";
                            // Splitting on '§' must yield at least eight parts, or remoteData[7]
                            // throws. The part indexes 0 to 7 are stored in variables numbered 0,
                            // 1, 3, 4, 5, 7, 8 and 11.
                            string[] remoteData = sRemoteBaseInfo.Split('§');
                            string[] remoteData0 = remoteData[0].Split('↓');//菜单分类表数据
                            string[] remoteData1 = remoteData[1].Split('↓');//商品信息表数据
                            string[] remoteData3 = remoteData[2].Split('↓');//菜品规格数据
                            string[] remoteData4 = remoteData[3].Split('↓');//菜品组合表数据
                            string[] remoteData5 = remoteData[4].Split('↓');//菜品调料表数据
                            string[] remoteData7 = remoteData[5].Split('↓');//备忘备注信息表
                            string[] remoteData8 = remoteData[6].Split('↓');//服务铃声信息表
                            string[] remoteData11 = remoteData[7].Split('↓');//计量单位
                            // Every base-info record starts with an operation code in field 0. "N"
                            // inserts, "U" updates and "D" deletes. Any other code is ignored.
                            for (int k = 0; k < remoteData0.Length - 1; k++)
                            {
                                string[] MenuClassArr = remoteData0[k].Split('↑');//菜单分类信息 
                                if (MenuClassArr[0] == "N")
                                {
                                    // "N" first deletes any row with this ClassID, so repeating
                                    // the same insert replaces the row rather than failing or
                                    // duplicating it.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuClass WHERE ClassID=@ClassID", new GPParameter[] { new GPParameter("@ClassID", MenuClassArr[1]) });
                                    pcs = new GPParameter[7];
                                    pcs[0] = new GPParameter("@ClassID", MenuClassArr[1]);
                                    pcs[1] = new GPParameter("@ClassName0", MenuClassArr[2]);
                                    // ClassName1 is a trimmed copy of the same field 2 as
                                    // ClassName0. Only one name comes from the remote side.
                                    pcs[2] = new GPParameter("@ClassName1", MenuClassArr[2].Trim());
                                    pcs[3] = new GPParameter("@ParentID", MenuClassArr[3].Trim());
                                    pcs[4] = new GPParameter("@Flag", MenuClassArr[4]);
                                    pcs[5] = new GPParameter("@OrderID", MenuClassArr[5]);
                                    // A new class is stored with UseYn "0" whatever the remote
                                    // side sends. The update below does not change UseYn.
                                    pcs[6] = new GPParameter("@UseYn", "0");
                                    sql = "INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)VALUES(@ClassID,@ClassName0,@ClassName1,@ParentID,@Flag,@OrderID,@UseYn)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuClassArr[0] == "U")
                                {
                                    // "U" changes only an existing row. If the ClassID is not
                                    // present locally, the UPDATE matches nothing and no class is
                                    // added.
                                    pcs = new GPParameter[6];
                                    pcs[0] = new GPParameter("@ClassID", MenuClassArr[1]);
                                    pcs[1] = new GPParameter("@ClassName0", MenuClassArr[2]);
                                    pcs[2] = new GPParameter("@ClassName1", MenuClassArr[2].Trim());
                                    pcs[3] = new GPParameter("@ParentID", MenuClassArr[3].Trim());
                                    pcs[4] = new GPParameter("@Flag", MenuClassArr[4]);
                                    pcs[5] = new GPParameter("@OrderID", MenuClassArr[5]);
                                    sql = "update TBMenuClass set ClassName0=@ClassName0,ClassName1=@ClassName1,ParentID=@ParentID,Flag=@Flag,OrderID=@OrderID where ClassID=@ClassID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuClassArr[0] == "D")
                                {
                                    // Deleting a class does not touch menus that still point to
                                    // this ClassID.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuClass WHERE ClassID=@ClassID", new GPParameter[] { new GPParameter("@ClassID", MenuClassArr[1]) });
                                }
                            }
                            // Menu records carry 26 fields after the code (indexes 1 to 25).
                            // RemarkName0 and RemarkName1 both come from field 8.
                            for (int k = 0; k < remoteData1.Length - 1; k++)
                            {
                                string[] MenuListArr = remoteData1[k].Split('↑');
                                if (MenuListArr[0] == "N")
                                {
                                    // As with classes, "N" deletes first so the insert replaces
                                    // the row. That includes a local menu with the same MenuID
                                    // whose IsChainMenu was 0.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuList WHERE MenuID=@MenuID", new GPParameter[] { new GPParameter("@MenuID", MenuListArr[1]) });
                                    pcs = new GPParameter[28];
                                    pcs[0] = new GPParameter("@MenuID", MenuListArr[1]);
                                    pcs[1] = new GPParameter("@MenuName0", MenuListArr[2]);
                                    pcs[2] = new GPParameter("@MenuName1", MenuListArr[2]);
                                    pcs[3] = new GPParameter("@QueryID", MenuListArr[3]);
                                    pcs[4] = new GPParameter("@ClassID", MenuListArr[4]);
                                    pcs[5] = new GPParameter("@UnitID", MenuListArr[5]);
                                    pcs[6] = new GPParameter("@Rate", MenuListArr[6]);
                                    pcs[7] = new GPParameter("@OrderID", MenuListArr[7]);
                                    pcs[8] = new GPParameter("@RemarkName0", MenuListArr[8]);
                                    pcs[9] = new GPParameter("@RemarkName1", MenuListArr[8]);
                                    pcs[10] = new GPParameter("@IsSale", MenuListArr[9]);
                                    pcs[11] = new GPParameter("@PlaceID", MenuListArr[10]);
                                    pcs[12] = new GPParameter("@IsCompo", MenuListArr[11]);
                                    pcs[13] = new GPParameter("@IsStock", MenuListArr[12]);
                                    pcs[14] = new GPParameter("@AlarmStock", MenuListArr[13]);
                                    pcs[15] = new GPParameter("@IsDiscount", MenuListArr[14]);
                                    pcs[16] = new GPParameter("@IsStop", MenuListArr[15]);
                                    pcs[17] = new GPParameter("@IsSeason", MenuListArr[16]);
                                    pcs[18] = new GPParameter("@IsService", MenuListArr[17]);
                                    pcs[19] = new GPParameter("@IsMCount", MenuListArr[18]);
                                    pcs[20] = new GPParameter("@IsShowClient", MenuListArr[19]);
                                    pcs[21] = new GPParameter("@UseYn", MenuListArr[20]);
                                    pcs[22] = new GPParameter("@IsHotMenu", MenuListArr[21]);
                                    pcs[23] = new GPParameter("@Time1", MenuListArr[22]);
                                    pcs[24] = new GPParameter("@Time2", MenuListArr[23]);
                                    pcs[25] = new GPParameter("@IsBixuan", MenuListArr[24]);
                                    pcs[26] = new GPParameter("@IsTongpei", MenuListArr[25]);
                                    // IsChainMenu is always set to "1" on insert. So a menu added
                                    // here is included in the mids list sent on the next run.
                                    pcs[27] = new GPParameter("@IsChainMenu", "1");

                                    sql = "INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2,IsBixuan,IsTongpei,IsChainMenu)VALUES(@MenuID,@MenuName0,@MenuName1,@QueryID,@ClassID,@UnitID,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@UseYn,@IsHotMenu,@Time1,@Time2,@IsBixuan,@IsTongpei,@IsChainMenu)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuListArr[0] == "U")
                                {
                                    // "U" updates in place and adds nothing when the MenuID is not
                                    // present locally.
                                    pcs = new GPParameter[28];
                                    pcs[0] = new GPParameter("@MenuID", MenuListArr[1]);
                                    pcs[1] = new GPParameter("@MenuName0", MenuListArr[2]);
                                    pcs[2] = new GPParameter("@MenuName1", MenuListArr[2]);
                                    pcs[3] = new GPParameter("@QueryID", MenuListArr[3]);
                                    pcs[4] = new GPParameter("@ClassID", MenuListArr[4]);
                                    pcs[5] = new GPParameter("@UnitID", MenuListArr[5]);
                                    pcs[6] = new GPParameter("@Rate", MenuListArr[6]);
                                    pcs[7] = new GPParameter("@OrderID", MenuListArr[7]);
                                    pcs[8] = new GPParameter("@RemarkName0", MenuListArr[8]);
                                    pcs[9] = new GPParameter("@RemarkName1", MenuListArr[8]);
                                    pcs[10] = new GPParameter("@IsSale", MenuListArr[9]);
                                    pcs[11] = new GPParameter("@PlaceID", MenuListArr[10]);
                                    pcs[12] = new GPParameter("@IsCompo", MenuListArr[11]);
                                    pcs[13] = new GPParameter("@IsStock", MenuListArr[12]);
                                    pcs[14] = new GPParameter("@AlarmStock", MenuListArr[13]);
                                    pcs[15] = new GPParameter("@IsDiscount", MenuListArr[14]);
                                    pcs[16] = new GPParameter("@IsStop", MenuListArr[15]);
                                    pcs[17] = new GPParameter("@IsSeason", MenuListArr[16]);
                                    pcs[18] = new GPParameter("@IsService", MenuListArr[17]);
                                    pcs[19] = new GPParameter("@IsMCount", MenuListArr[18]);
                                    pcs[20] = new GPParameter("@IsShowClient", MenuListArr[19]);
                                    pcs[21] = new GPParameter("@UseYn", MenuListArr[20]);
                                    pcs[22] = new GPParameter("@IsHotMenu", MenuListArr[21]);
                                    pcs[23] = new GPParameter("@Time1", MenuListArr[22]);
                                    pcs[24] = new GPParameter("@Time2", MenuListArr[23]);
                                    pcs[25] = new GPParameter("@IsBixuan", MenuListArr[24]);
                                    pcs[26] = new GPParameter("@IsTongpei", MenuListArr[25]);
                                    pcs[27] = new GPParameter("@IsChainMenu", "1");
                                    sql = "update TBMenuList set MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,ClassID=@ClassID,UnitID=@UnitID,Rate=@Rate,OrderID=@OrderID,RemarkName0=@RemarkName0,RemarkName1=@RemarkName1,IsSale=@IsSale,PlaceID=@PlaceID,IsCompo=@IsCompo,IsStock=@IsStock,AlarmStock=@AlarmStock,IsDiscount=@IsDiscount,IsStop=@IsStop,IsSeason=@IsSeason,IsService=@IsService,IsMCount=@IsMCount,IsShowClient=@IsShowClient,UseYn=@UseYn,IsHotMenu=@IsHotMenu,Time1=@Time1,Time2=@Time2,IsBixuan=@IsBixuan,IsTongpei=@IsTongpei where MenuID=@MenuID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuListArr[0] == "D")
                                {
                                    // Deleting a menu also deletes all of its spec rows in
                                    // TBMenuSpeck. TBMenuCompose and TBMenuGoods rows for it are
                                    // left in place.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuList WHERE MenuID=@MenuID", new GPParameter[] { new GPParameter("@MenuID", MenuListArr[1]) });
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuSpeck WHERE MenuID=@MenuID", new GPParameter[] { new GPParameter("@MenuID", MenuListArr[1]) });
                                }
                            }
                            // Spec records are keyed by MenuID and SpeckID in fields 1 and 2. This
                            // loop handles only "N" and "U", so a "D" spec record changes nothing.
                            for (int k = 0; k < remoteData3.Length - 1; k++)
                            {
                                string[] MenuSpeckArr = remoteData3[k].Split('↑');

                                if (MenuSpeckArr[0] == "N")
                                {
                                    // The delete before the insert makes "N" replace a spec with
                                    // the same MenuID and SpeckID.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuSpeck WHERE MenuID=@MenuID and SpeckID=@SpeckID", new GPParameter[] { new GPParameter("@MenuID", MenuSpeckArr[1]), new GPParameter("@SpeckID", MenuSpeckArr[2]) });
                                    pcs = new GPParameter[10];
                                    pcs[0] = new GPParameter("@MenuID", MenuSpeckArr[1]);
                                    pcs[1] = new GPParameter("@SpeckID", MenuSpeckArr[2]);
                                    pcs[2] = new GPParameter("@SpeckName", MenuSpeckArr[3]);
                                    pcs[3] = new GPParameter("@SPrice", MenuSpeckArr[4]);
                                    pcs[4] = new GPParameter("@CPrice", MenuSpeckArr[5]);
                                    pcs[5] = new GPParameter("@WPrice", MenuSpeckArr[6]);
                                    pcs[6] = new GPParameter("@MPrice", MenuSpeckArr[7]);
                                    pcs[7] = new GPParameter("@Stock", MenuSpeckArr[8]);
                                    pcs[8] = new GPParameter("@AlarmStock", MenuSpeckArr[9]);
                                    // A new spec is stored with IsSale "1", and the Stock value
                                    // from field 8 is taken only on insert.
                                    pcs[9] = new GPParameter("@IsSale", "1");

                                    sql = "INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,WPrice,MPrice,Stock,AlarmStock,IsSale)VALUES(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@WPrice,@MPrice,@Stock,@AlarmStock,@IsSale)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuSpeckArr[0] == "U")
                                {
                                    // "U" does not bind field 8, so the local Stock value and
                                    // IsSale are left as they are. It updates names, prices and
                                    // AlarmStock.
                                    pcs = new GPParameter[8];
                                    pcs[0] = new GPParameter("@MenuID", MenuSpeckArr[1]);
                                    pcs[1] = new GPParameter("@SpeckID", MenuSpeckArr[2]);
                                    pcs[2] = new GPParameter("@SpeckName", MenuSpeckArr[3]);
                                    pcs[3] = new GPParameter("@SPrice", MenuSpeckArr[4]);
                                    pcs[4] = new GPParameter("@CPrice", MenuSpeckArr[5]);
                                    pcs[5] = new GPParameter("@WPrice", MenuSpeckArr[6]);
                                    pcs[6] = new GPParameter("@MPrice", MenuSpeckArr[7]);
                                    pcs[7] = new GPParameter("@AlarmStock", MenuSpeckArr[9]);

                                    sql = "update TBMenuSpeck set SpeckName=@SpeckName,SPrice=@SPrice,CPrice=@CPrice,WPrice=@WPrice,MPrice=@MPrice,AlarmStock=@AlarmStock where MenuID=@MenuID and SpeckID=@SpeckID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                            }
                            //组合
                            for (int k = 0; k < remoteData4.Length - 1; k++)
                            {
                                // Combination records link a MenuID to a SubMenuID with a quantity
                                // in Nums, and the pair of IDs is the key.
                                string[] MenuComposeArr = remoteData4[k].Split('↑');

                                if (MenuComposeArr[0] == "N")
                                {
                                    // As elsewhere, "N" deletes the pair first so the insert
                                    // replaces it.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuCompose WHERE MenuID=@MenuID and SubMenuID=@SubMenuID", new GPParameter[] { new GPParameter("@MenuID", MenuComposeArr[1]), new GPParameter("@SubMenuID", MenuComposeArr[2]) });
                                    pcs = new GPParameter[3];
                                    pcs[0] = new GPParameter("@MenuID", MenuComposeArr[1]);
                                    pcs[1] = new GPParameter("@SubMenuID", MenuComposeArr[2]);
                                    pcs[2] = new GPParameter("@Nums", MenuComposeArr[3]);
                                    sql = "INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums)VALUES(@MenuID,@SubMenuID,@Nums)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuComposeArr[0] == "U")
                                {
                                    // "U" changes only Nums. A pair that is not present locally is
                                    // not created.
                                    pcs = new GPParameter[3];
                                    pcs[0] = new GPParameter("@MenuID", MenuComposeArr[1]);
                                    pcs[1] = new GPParameter("@SubMenuID", MenuComposeArr[2]);
                                    pcs[2] = new GPParameter("@Nums", MenuComposeArr[3]);
                                    sql = "update TBMenuCompose set Nums=@Nums where MenuID=@MenuID and SubMenuID=@SubMenuID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuComposeArr[0] == "D")
                                {
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuCompose WHERE MenuID=@MenuID and SubMenuID=@SubMenuID", new GPParameter[] { new GPParameter("@MenuID", MenuComposeArr[1]), new GPParameter("@SubMenuID", MenuComposeArr[2]) });
                                }
                            }
                            //调料
                            for (int k = 0; k < remoteData5.Length - 1; k++)
                            {
                                // Seasoning records use the pair MenuID and GoodsID as their key,
                                // with the amount in Nums.
                                string[] MenuGoodsArr = remoteData5[k].Split('↑');

                                if (MenuGoodsArr[0] == "N")
                                {
                                    // "N" deletes and then inserts, so a repeated "N" for the same
                                    // pair leaves one row.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuGoods WHERE MenuID=@MenuID and GoodsID=@GoodsID", new GPParameter[] { new GPParameter("@MenuID", MenuGoodsArr[1]), new GPParameter("@GoodsID", MenuGoodsArr[2]) });
                                    pcs = new GPParameter[3];
                                    pcs[0] = new GPParameter("@MenuID", MenuGoodsArr[1]);
                                    pcs[1] = new GPParameter("@GoodsID", MenuGoodsArr[2]);
                                    pcs[2] = new GPParameter("@Nums", MenuGoodsArr[3]);
                                    sql = "INSERT INTO TBMenuGoods (MenuID,GoodsID,Nums)VALUES(@MenuID,@GoodsID,@Nums)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuGoodsArr[0] == "U")
                                {
                                    // "U" changes only Nums for an existing pair.
                                    pcs = new GPParameter[3];
                                    pcs[0] = new GPParameter("@MenuID", MenuGoodsArr[1]);
                                    pcs[1] = new GPParameter("@GoodsID", MenuGoodsArr[2]);
                                    pcs[2] = new GPParameter("@Nums", MenuGoodsArr[3]);
                                    sql = "update TBMenuGoods set Nums=@Nums where MenuID=@MenuID and GoodsID=@GoodsID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (MenuGoodsArr[0] == "D")
                                {
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuGoods WHERE MenuID=@MenuID and GoodsID=@GoodsID", new GPParameter[] { new GPParameter("@MenuID", MenuGoodsArr[1]), new GPParameter("@GoodsID", MenuGoodsArr[2]) });
                                }
                            }
                            //备注
                            for (int k = 0; k < remoteData7.Length - 1; k++)
                            {
                                // Remark records carry RemarkID, RemarkType and one name, which
                                // fills both name columns.
                                string[] RemarkArr = remoteData7[k].Split('↑');

                                if (RemarkArr[0] == "N")
                                {
                                    // "N" deletes any row with this RemarkID before inserting, so
                                    // the remote version replaces the local one.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBRemark WHERE RemarkID=@RemarkID", new GPParameter[] { new GPParameter("@RemarkID", RemarkArr[1]) });
                                    pcs = new GPParameter[3];
                                    pcs[0] = new GPParameter("@RemarkID", RemarkArr[1]);
                                    pcs[1] = new GPParameter("@RemarkType", RemarkArr[2]);
                                    pcs[2] = new GPParameter("@RemarkName0", RemarkArr[3]);
                                    // @RemarkName0 appears twice in VALUES, so RemarkName1 gets
                                    // the same text as RemarkName0.
                                    sql = "INSERT INTO TBRemark (RemarkID,RemarkType,RemarkName0,RemarkName1)VALUES(@RemarkID,@RemarkType,@RemarkName0,@RemarkName0)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (RemarkArr[0] == "U")
                                {
                                    pcs = new GPParameter[3];
                                    pcs[0] = new GPParameter("@RemarkID", RemarkArr[1]);
                                    pcs[1] = new GPParameter("@RemarkType", RemarkArr[2]);
                                    pcs[2] = new GPParameter("@RemarkName0", RemarkArr[3]);
                                    // The update also copies the one name into both RemarkName
                                    // columns.
                                    sql = "update TBRemark set RemarkType=@RemarkType,RemarkName0=@RemarkName0,RemarkName1=@RemarkName0 where RemarkID=@RemarkID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (RemarkArr[0] == "D")
                                {
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBRemark WHERE RemarkID=@RemarkID", new GPParameter[] { new GPParameter("@RemarkID", RemarkArr[1]) });
                                }
                            }
                            //服务铃声
                            for (int k = 0; k < remoteData8.Length - 1; k++)
                            {
                                // Service-ring records carry RingID and one name. Like remarks,
                                // that name fills both name columns.
                                string[] ServiceRingArr = remoteData8[k].Split('↑');

                                if (ServiceRingArr[0] == "N")
                                {
                                    // The delete before the insert makes "N" replace a ring with
                                    // the same RingID.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBServiceRing WHERE RingID=@RingID", new GPParameter[] { new GPParameter("@RingID", ServiceRingArr[1]) });
                                    pcs = new GPParameter[2];
                                    pcs[0] = new GPParameter("@RingID", ServiceRingArr[1]);
                                    pcs[1] = new GPParameter("@RingName0", ServiceRingArr[2]);
                                    sql = "INSERT INTO TBServiceRing (RingID,RingName0,RingName1)VALUES(@RingID,@RingName0,@RingName0)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (ServiceRingArr[0] == "U")
                                {
                                    pcs = new GPParameter[2];
                                    pcs[0] = new GPParameter("@RingID", ServiceRingArr[1]);
                                    pcs[1] = new GPParameter("@RingName0", ServiceRingArr[2]);
                                    // "U" keeps RingName1 equal to RingName0.
                                    sql = "update TBServiceRing set RingName0=@RingName0,RingName1=@RingName0 where RingID=@RingID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (ServiceRingArr[0] == "D")
                                {
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBServiceRing WHERE RingID=@RingID", new GPParameter[] { new GPParameter("@RingID", ServiceRingArr[1]) });
                                }
                            }
                            //计量单位
                            for (int k = 0; k < remoteData11.Length - 1; k++)
                            {
                                // Unit records carry UnitID and one name. The name fills both
                                // UnitName columns.
                                string[] UnitArr = remoteData11[k].Split('↑');

                                if (UnitArr[0] == "N")
                                {
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBUnit WHERE UnitID=@UnitID", new GPParameter[] { new GPParameter("@UnitID", UnitArr[1]) });
                                    pcs = new GPParameter[3];
                                    pcs[0] = new GPParameter("@UnitID", UnitArr[1]);
                                    pcs[1] = new GPParameter("@UnitName0", UnitArr[2]);
                                    // A new unit gets UseYn "0". The "U" branch below leaves UseYn
                                    // unchanged.
                                    pcs[2] = new GPParameter("@UseYn", "0");
                                    sql = "INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn)VALUES(@UnitID,@UnitName0,@UnitName0,@UseYn)";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (UnitArr[0] == "U")
                                {
                                    pcs = new GPParameter[2];
                                    pcs[0] = new GPParameter("@UnitID", UnitArr[1]);
                                    pcs[1] = new GPParameter("@UnitName0", UnitArr[2]);
                                    sql = "update TBUnit set UnitName0=@UnitName0,UnitName1=@UnitName0 where UnitID=@UnitID";
                                    SqlHelper.ExecuteNonQuery(sql, pcs);
                                }
                                else if (UnitArr[0] == "D")
                                {
                                    // Deleting a unit does not touch menus that still use this
                                    // UnitID.
                                    SqlHelper.ExecuteNonQuery("DELETE FROM TBUnit WHERE UnitID=@UnitID", new GPParameter[] { new GPParameter("@UnitID", UnitArr[1]) });
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the download or the base-info block is logged by its
                    // message alone, and the rest of that block is skipped. Rows already written
                    // stay in place, and the backup below still runs.
                    LogHelper1.WriteLine(ex.Message);
                }
            }

            // DBBack and Record.db are relative paths, so they resolve against the process's
            // current directory.
            if (!Directory.Exists("DBBack"))
                Directory.CreateDirectory("DBBack");
            // bkDbName holds the yyyyMMddHH stamp of the last backup this process made, so at most
            // one copy is made per clock hour. The first run after start copies when the field
            // does not already match.
            if (bkDbName != DateTime.Now.ToString("yyyyMMddHH"))
            {
                // The stamp is set before File.Copy, so if the copy throws, the same hour is not
                // tried again.
                bkDbName = DateTime.Now.ToString("yyyyMMddHH");
                // The copy overwrites any file with the same name, so a restart within the same
                // hour replaces that hour's backup. For example, 14:05 on a given day writes a
                // file named with that day and "14".
                File.Copy("Record.db", "DBBack\\" + bkDbName + ".db", true);
                //如果备份文件的数量超过十个了 删除距离现在超过三天的文件
                string[] files = Directory.GetFiles("DBBack");
                // Old files are cleaned up only when DBBack holds more than 10 files. Even then,
                // files created within the last three days are kept, so the folder can stay above
                // ten.
                if (files.Length > 10)
                {
                    for (int k = 0; k < files.Length; k++)
                    {
                        // Age is judged by file creation time. For example, with 12 files of which
                        // two were created four days ago, those two are deleted and 10 remain.
                        if (File.GetCreationTime(files[k]) < DateTime.Now.AddDays(-3))
                            File.Delete(files[k]);
                    }
                }
            }
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each single
        /// quote. For example, O'Neil becomes O''Neil, and null becomes an empty string, so a null
        /// ID matches only rows whose ID is empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
