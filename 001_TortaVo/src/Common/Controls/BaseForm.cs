using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 窗体基类：提示、等待遮罩、云端请求、入账/消费/结账 SQL、库存更新和各种单据的打印
    /// </summary>
    public partial class BaseForm : Form
    {
        #region 定义
        /// <summary>
        /// SQL 命令
        /// </summary>
        protected string strCom = "";
        /// <summary>
        /// 公共函数
        /// </summary>
        protected GlovalFunction gf = new GlovalFunction();
        /// <summary>
        /// 等待遮罩
        /// </summary>
        public OpaqueCommand loading = new OpaqueCommand();

        /// <summary>
        /// DateDiff 的时间间隔单位
        /// </summary>
        public enum DateInterval
        {
            Second,
            Minute,
            Hour,
            Day,
            Week,
            Month,
            Quarter,
            Year
        }
        #endregion

        public BaseForm()
        {
        }

        #region 公共方法
        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="msg">信息内容</param>
        public void ShowMsg(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 向云端提交表单数据(POST)，返回服务器的应答文字
        /// </summary>
        /// <param name="values">提交的数据</param>
        /// <param name="url">地址</param>
        /// <returns>应答</returns>
        public string LoadingYun(NameValueCollection values, string url)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                byte[] response = wc.UploadValues(url, "POST", values);
                return Encoding.UTF8.GetString(response);
            }
        }

        /// <summary>
        /// 从文件读取图片。图片使用期间 GDI+ 需要源数据流，所以数据流不关闭。
        /// </summary>
        public Image convertImg1(string imgPath)
        {
            FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read);
            Image img = System.Drawing.Image.FromStream(fs, true);
            return img;
        }

        /// <summary>
        /// 两个时间的间隔（按 interval 单位取整）
        /// </summary>
        public long DateDiff(DateInterval interval, DateTime startDate, DateTime endDate)
        {
            TimeSpan ts = endDate - startDate;
            switch (interval)
            {
                case DateInterval.Second:
                    return (long)ts.TotalSeconds;
                case DateInterval.Minute:
                    return (long)ts.TotalMinutes;
                case DateInterval.Hour:
                    return (long)ts.TotalHours;
                case DateInterval.Day:
                    return (long)ts.TotalDays;
                case DateInterval.Week:
                    return (long)(ts.TotalDays / 7);
                case DateInterval.Month:
                    return (endDate.Year - startDate.Year) * 12 + endDate.Month - startDate.Month;
                case DateInterval.Quarter:
                    return (endDate.Year - startDate.Year) * 4 + (endDate.Month - 1) / 3 - (startDate.Month - 1) / 3;
                default:
                    return endDate.Year - startDate.Year;
            }
        }

        /// <summary>
        /// 打印用的表结构
        /// </summary>
        /// <param name="flg">1:结账单(NM,NUM,PC) 2:点菜单(NM,NUM,MSG,ORD) 3:人员 4:点菜单加部门</param>
        public DataTable CreatePrintTable(int flg)
        {
            DataTable tbInfo = new DataTable();
            DataColumn dc;

            if (flg == 1)
            {
                dc = new DataColumn("NM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("NUM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("PC");
                tbInfo.Columns.Add(dc);
            }
            else if (flg == 2)
            {
                dc = new DataColumn("NM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("NUM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("MSG");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("ORD");
                tbInfo.Columns.Add(dc);
            }
            else if (flg == 3)
            {
                dc = new DataColumn("PostID");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("UserID");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("UserName");
                tbInfo.Columns.Add(dc);
            }
            else if (flg == 4)
            {
                dc = new DataColumn("NM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("NUM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("MSG");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("ORD");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("PlaceID");
                tbInfo.Columns.Add(dc);
            }
            return tbInfo;
        }
        #endregion

        #region 库存
        /// <summary>
        /// 修改库存（事务中）
        /// </summary>
        /// <param name="dbTrans">事务</param>
        /// <param name="menuID">菜品代码(菜品代码+规格代码)</param>
        /// <param name="count">数量</param>
        /// <param name="flag">1:点菜出库 -1:退菜入库 0:不变</param>
        /// <param name="isStock">1:菜品本身计库存</param>
        public void SetStockInfo(GPTransaction dbTrans, string menuID, decimal count, int flag, int isStock)
        {
            SetStock(dbTrans, menuID, count, flag, isStock);
        }

        /// <summary>
        /// 修改库存
        /// </summary>
        public void SetStockInfo(string menuID, decimal count, int flag, int isStock)
        {
            SetStock(null, menuID, count, flag, isStock);
        }

        private void SetStock(GPTransaction dbTrans, string menuID, decimal count, int flag, int isStock)
        {
            GPParameter[] parm;
            string sql;
            if (isStock == 1)
            {
                parm = new GPParameter[2];
                parm[0] = new GPParameter("@MenuID", menuID);
                parm[1] = new GPParameter("@Stock", (count * flag).ToString("0.00"));

                sql = "UPDATE TBMenuSpeck SET Stock=Stock-@Stock WHERE MenuID || SpeckID =@MenuID";
                ExecuteStock(dbTrans, sql, parm);
            }
            //更新布菜信息
            sql = "SELECT GoodsID,Nums,(SELECT IsStock FROM ViewMenuList WHERE MenuID=GoodsID) IsStock FROM TBMenuGoods WHERE MenuID=@MenuID";
            DataTable tbMenu = SqlHelper.ExecuteTables(sql, new GPParameter("@MenuID", menuID));
            for (int i = 0; i < tbMenu.Rows.Count; i++)
            {
                if (tbMenu.Rows[i]["IsStock"].ToString() == "1")
                {
                    parm = new GPParameter[2];
                    parm[0] = new GPParameter("@MenuID", tbMenu.Rows[i]["GoodsID"].ToString());
                    parm[1] = new GPParameter("@Stock", (Convert.ToDecimal(tbMenu.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));

                    sql = "UPDATE TBMenuSpeck SET Stock=Stock-@Stock WHERE  MenuID || SpeckID=@MenuID";
                    ExecuteStock(dbTrans, sql, parm);
                }
            }
        }

        private void ExecuteStock(GPTransaction dbTrans, string sql, GPParameter[] parm)
        {
            if (dbTrans == null)
            {
                SqlHelper.ExecuteNonQuery(sql, parm);
            }
            else
            {
                SqlHelper.ExecuteNonQuery(dbTrans, sql, parm);
            }
        }
        #endregion

        #region SQL
        /// <summary>
        /// 插入消费明细(TBConsumList)，参数 22 个
        /// </summary>
        public string GetInsertTBConsumList()
        {
            strCom = "INSERT INTO TBConsumList ";
            strCom = strCom + "(InputID,";
            strCom = strCom + "OrderNo,";
            strCom = strCom + "MenuID,";
            strCom = strCom + "SPrice,";
            strCom = strCom + "CPrice,";
            strCom = strCom + "MPrice,";
            strCom = strCom + "Rate,";
            strCom = strCom + "BuyTime,";
            strCom = strCom + "BuyFlag,";
            strCom = strCom + "TargetID,";
            strCom = strCom + "BuyType,";
            strCom = strCom + "Counts,";
            strCom = strCom + "CountFlag,";
            strCom = strCom + "States,";
            strCom = strCom + "InUser,";
            strCom = strCom + "TerminalID,";
            strCom = strCom + "Memos,";
            strCom = strCom + "PlaceID,";
            strCom = strCom + "MenuType,";
            strCom = strCom + "UnitID,";
            strCom = strCom + "ClassID,";
            strCom = strCom + "MenuName)";
            strCom = strCom + "VALUES";
            strCom = strCom + "(@InputID,";
            strCom = strCom + "@OrderNo,";
            strCom = strCom + "@MenuID,";
            strCom = strCom + "@SPrice,";
            strCom = strCom + "@CPrice,";
            strCom = strCom + "@MPrice,";
            strCom = strCom + "@Rate,";
            strCom = strCom + "@BuyTime,";
            strCom = strCom + "@BuyFlag,";
            strCom = strCom + "@TargetID,";
            strCom = strCom + "@BuyType,";
            strCom = strCom + "@Counts,";
            strCom = strCom + "@CountFlag,";
            strCom = strCom + "@States,";
            strCom = strCom + "@InUser,";
            strCom = strCom + "@TerminalID,";
            strCom = strCom + "@Memos,";
            strCom = strCom + "@PlaceID,";
            strCom = strCom + "@MenuType,";
            strCom = strCom + "@UnitID,";
            strCom = strCom + "@ClassID,";
            strCom = strCom + "@MenuName)";
            return strCom;
        }

        /// <summary>
        /// 插入入账单(TBCheckIn)，参数 48 个
        /// </summary>
        public string GetInserTBCheckInQuery()
        {
            strCom = "INSERT INTO TBCheckIn (";
            strCom = strCom + "InputID,";
            strCom = strCom + "CheckInFlag,";
            strCom = strCom + "TableID,";
            strCom = strCom + "GuestCount,";
            strCom = strCom + "GuestName,";
            strCom = strCom + "StrTime,";
            strCom = strCom + "StrWorkTime,";
            strCom = strCom + "StrUserID,";
            strCom = strCom + "StrPlaceID,";
            strCom = strCom + "StrCounterID,";
            strCom = strCom + "StrOrderID,";
            strCom = strCom + "GroupID,";
            strCom = strCom + "ConsumPrice,";
            strCom = strCom + "BaseConsume,";
            strCom = strCom + "Service,";
            strCom = strCom + "Rate,";
            strCom = strCom + "SumShould,";
            strCom = strCom + "CardDisCount,";
            strCom = strCom + "DisCountType,";
            strCom = strCom + "DisCountCard,";
            strCom = strCom + "PointCard,";
            strCom = strCom + "PointNum,";
            strCom = strCom + "SuiyiDisCount,";
            strCom = strCom + "DJDisCount,";
            strCom = strCom + "ReceivedCard,";
            strCom = strCom + "MenberID,";
            strCom = strCom + "CardID,";
            strCom = strCom + "ReceivedTicket,";
            strCom = strCom + "ReceivedIC,";
            strCom = strCom + "ICCardNO,";
            strCom = strCom + "ReceivedCredit,";
            strCom = strCom + "CompanyID,";
            strCom = strCom + "IsSettle,";
            strCom = strCom + "SettleType,";
            strCom = strCom + "ReceivedCash,";
            strCom = strCom + "SumCost,";
            strCom = strCom + "MPrice,";
            strCom = strCom + "Memos,";
            strCom = strCom + "EndTime,";
            strCom = strCom + "EndWorkTime,";
            strCom = strCom + "EndUserID,";
            strCom = strCom + "EndPlaceID,";
            strCom = strCom + "EndCounterID,";
            strCom = strCom + "EndOrderID,";
            strCom = strCom + "Invoice,";
            strCom = strCom + "Deposit,";
            strCom = strCom + "FanDate,";
            strCom = strCom + "InputIDP,";
            strCom = strCom + "UpState)";
            strCom = strCom + "VALUES";
            strCom = strCom + "(@InputID,";
            strCom = strCom + "@CheckInFlag,";
            strCom = strCom + "@TableID,";
            strCom = strCom + "@GuestCount,";
            strCom = strCom + "@GuestName,";
            strCom = strCom + "@StrTime,";
            strCom = strCom + "@StrWorkTime,";
            strCom = strCom + "@StrUserID,";
            strCom = strCom + "@StrPlaceID,";
            strCom = strCom + "@StrCounterID,";
            strCom = strCom + "@StrOrderID,";
            strCom = strCom + "@GroupID,";
            strCom = strCom + "@ConsumPrice,";
            strCom = strCom + "@BaseConsume,";
            strCom = strCom + "@Service,";
            strCom = strCom + "@Rate,";
            strCom = strCom + "@SumShould,";
            strCom = strCom + "@CardDisCount,";
            strCom = strCom + "@DisCountType,";
            strCom = strCom + "@DisCountCard,";
            strCom = strCom + "@PointCard,";
            strCom = strCom + "@PointNum,";
            strCom = strCom + "@SuiyiDisCount,";
            strCom = strCom + "@DJDisCount,";
            strCom = strCom + "@ReceivedCard,";
            strCom = strCom + "@MenberID,";
            strCom = strCom + "@CardID,";
            strCom = strCom + "@ReceivedTicket,";
            strCom = strCom + "@ReceivedIC,";
            strCom = strCom + "@ICCardNO,";
            strCom = strCom + "@ReceivedCredit,";
            strCom = strCom + "@CompanyID,";
            strCom = strCom + "@IsSettle,";
            strCom = strCom + "@SettleType,";
            strCom = strCom + "@ReceivedCash,";
            strCom = strCom + "@SumCost,";
            strCom = strCom + "@MPrice,";
            strCom = strCom + "@Memos,";
            strCom = strCom + "@EndTime,";
            strCom = strCom + "@EndWorkTime,";
            strCom = strCom + "@EndUserID,";
            strCom = strCom + "@EndPlaceID,";
            strCom = strCom + "@EndCounterID,";
            strCom = strCom + "@EndOrderID,";
            strCom = strCom + "@Invoice,";
            strCom = strCom + "@Deposit,";
            strCom = strCom + "@FanDate,";
            strCom = strCom + "@InputIDP,";
            strCom = strCom + "0)";
            return strCom;
        }

        /// <summary>
        /// 结账时更新入账单(TBCheckIn)，参数 33 个：0 InputID，1-32 结账金额、支付方式和结账人
        /// </summary>
        public string GetUpdateTBCheckInQuery()
        {
            strCom = "UPDATE TBCheckIn SET ";
            strCom = strCom + "ConsumPrice=@ConsumPrice,";
            strCom = strCom + "BaseConsume=@BaseConsume,";
            strCom = strCom + "Service=@Service,";
            strCom = strCom + "SumShould=@SumShould,";
            strCom = strCom + "CardDisCount=@CardDisCount,";
            strCom = strCom + "DisCountType=@DisCountType,";
            strCom = strCom + "DisCountCard=@DisCountCard,";
            strCom = strCom + "PointCard=@PointCard,";
            strCom = strCom + "PointNum=@PointNum,";
            strCom = strCom + "SuiyiDisCount=@SuiyiDisCount,";
            strCom = strCom + "DJDisCount=@DJDisCount,";
            strCom = strCom + "ReceivedCard=@ReceivedCard,";
            strCom = strCom + "MenberID=@MenberID,";
            strCom = strCom + "CardID=@CardID,";
            strCom = strCom + "ReceivedTicket=@ReceivedTicket,";
            strCom = strCom + "ReceivedIC=@ReceivedIC,";
            strCom = strCom + "ICCardNO=@ICCardNO,";
            strCom = strCom + "ReceivedCredit=@ReceivedCredit,";
            strCom = strCom + "CompanyID=@CompanyID,";
            strCom = strCom + "IsSettle=@IsSettle,";
            strCom = strCom + "SettleType=@SettleType,";
            strCom = strCom + "ReceivedCash=@ReceivedCash,";
            strCom = strCom + "SumCost=@SumCost,";
            strCom = strCom + "MPrice=@MPrice,";
            strCom = strCom + "Memos=@Memos,";
            strCom = strCom + "EndTime=@EndTime,";
            strCom = strCom + "EndWorkTime=@EndWorkTime,";
            strCom = strCom + "EndUserID=@EndUserID,";
            strCom = strCom + "EndPlaceID=@EndPlaceID,";
            strCom = strCom + "EndCounterID=@EndCounterID,";
            strCom = strCom + "EndOrderID=@EndOrderID,";
            strCom = strCom + "Invoice=@Invoice,";
            strCom = strCom + "UpState=0 ";
            strCom = strCom + "WHERE InputID=@InputID";
            return strCom;
        }

        /// <summary>
        /// 插入结账消费明细(TBEndConsumList)，参数 23 个
        /// </summary>
        public string GetInsertTBEndConsumList()
        {
            strCom = "INSERT INTO TBEndConsumList ";
            strCom += "(InputID,";
            strCom += "OrderNo,";
            strCom += "MenuID,";
            strCom += "SPrice,";
            strCom += "ZPrice,";
            strCom += "CPrice,";
            strCom += "MPrice,";
            strCom += "Rate,";
            strCom += "BuyTime,";
            strCom += "BuyFlag,";
            strCom += "TargetID,";
            strCom += "BuyType,";
            strCom += "Counts,";
            strCom += "CountFlag,";
            strCom += "InUser,";
            strCom += "TerminalID,";
            strCom += "Memos,";
            strCom += "PlaceID,";
            strCom += "MenuType,";
            strCom += "UnitID,";
            strCom += "ClassID,";
            strCom += "SettleType,";
            strCom += "MenuName,";
            strCom += "UpState)";
            strCom += "VALUES";
            strCom += "(@InputID,";
            strCom += "@OrderNo,";
            strCom += "@MenuID,";
            strCom += "@SPrice,";
            strCom += "@ZPrice,";
            strCom += "@CPrice,";
            strCom += "@MPrice,";
            strCom += "@Rate,";
            strCom += "@BuyTime,";
            strCom += "@BuyFlag,";
            strCom += "@TargetID,";
            strCom += "@BuyType,";
            strCom += "@Counts,";
            strCom += "@CountFlag,";
            strCom += "@InUser,";
            strCom += "@TerminalID,";
            strCom += "@Memos,";
            strCom += "@PlaceID,";
            strCom += "@MenuType,";
            strCom += "@UnitID,";
            strCom += "@ClassID,";
            strCom += "@SettleType,";
            strCom += "@MenuName,";
            strCom += "0)";
            return strCom;
        }
        #endregion
    }
}
