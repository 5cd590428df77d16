/*
 * Keeps the main form's table board in step with the database. GetTableInfo rebuilds the area
 * buttons when the ADMIN_CHANGE flag is set, then queries the tables for the selected area (held
 * in picLogo.Tag) and the state filter (stateIdx). It recolours and relabels each table button and
 * refreshes the per-state counters and the count of tables settled this shift. Area clicks, state
 * radio changes and every timer tick feed into this refresh. Each of them calls CreateTableInfo
 * before GetTableInfo, because the refresh looks up existing buttons by TableID rather than
 * creating them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Web;
using TortaVo.GPSkin.Forms;
using TortaVo.GPSkin.Buttons;
using TortaVo.Common.Function;


namespace TortaVo.OBRILIO
{
    //桌台信息
    public partial class Main : SkinForm
    {

        private void GetTableInfo()
        {
            try
            {

                #region 管理员改变重新取菜单信息
                // The flag is reset to "0" before the rebuild, so the rebuild runs once per
                // change. Later calls skip straight to the table refresh.
                if (ParamInfo.ADMIN_CHANGE == "1")
                {
                    ParamInfo.ADMIN_CHANGE = "0";
                    // Tag is cleared here and set to "0" only after the area query succeeds. If
                    // that query throws, Tag stays empty and later calls stop at the early return
                    // below.
                    picLogo.Tag = "";
                    lbUser2.Text = ParamInfo.USER_NAME;

                    //取桌台菜单
                    strCom = "SELECT AreaID,AreaName" + ParamInfo.LANGUAGE_FLAG + " AreaName,PlaceID FROM TBTableArea ORDER BY OrderID";
                    DataTable dtArea = SqlHelper.ExecuteTables(strCom);
                    pnlTop.Controls.Clear();

                    // The "all areas" button is always created first, at x = 0. Its Name "0" is
                    // the value picLogo.Tag uses to mean "no area filter".
                    int k = 0;
                    picLogo.Tag = "0";
                    GPButton rbtn = new GPButton();
                    rbtn.AutoSize = false;
                    rbtn.BaseColor = Color.Green;
                    rbtn.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    rbtn.ForeColor = Color.White;
                    rbtn.Location = new Point(0, 0);
                    rbtn.Name = "0";
                    rbtn.Size = new Size(109, 40);
                    rbtn.Radius = 40;//设置按钮的圆角度，最大最好为按钮的高度
                    rbtn.Text = "全部";
                    rbtn.Click += new System.EventHandler(toolImage_Click);
                    pnlTop.Controls.Add(rbtn);

                    // An area gets a button only when its comma-separated PlaceID list contains
                    // this station's PLACE_ID; entries are trimmed, so "1, 3" matches "3".
                    for (int i = 0; i < dtArea.Rows.Count; i++)
                    {
                        //分配了数组
                        string[] str = dtArea.Rows[i]["PlaceID"].ToString().Split(',');
                        int ii = 0;
                        for (int j = 0; j < str.Length; j++)
                        {
                            if (str[j].Trim() == ParamInfo.PLACE_ID)
                            {
                                ii = 1; break;
                            }
                        }
                        if (ii == 1)
                        {
                            rbtn = new GPButton();
                            rbtn.AutoSize = false;
                            rbtn.BaseColor = Color.Transparent;
                            rbtn.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                            rbtn.ForeColor = Color.White;
                            // Position comes from the row index, not from the number of buttons
                            // added, so skipped areas leave gaps. If rows 0 and 2 match, their
                            // buttons sit at x = 120 and x = 360, and the 240 slot stays empty.
                            rbtn.Location = new Point((i + 1) * 120, 0);
                            rbtn.Name = dtArea.Rows[i]["AreaID"].ToString();
                            rbtn.Size = new Size(109, 40);
                            rbtn.Radius = 40;//设置按钮的圆角度，最大最好为按钮的高度
                            rbtn.Text = dtArea.Rows[i]["AreaName"].ToString();
                            rbtn.Click += new System.EventHandler(toolImage_Click);
                            pnlTop.Controls.Add(rbtn);
                        }
                    }
                    // pnlTop.Controls.Clear removed the message label, so a new one is built and
                    // the old text carried over. Its red ForeColor also keeps it out of the
                    // area-button reset in toolImage_Click, which only touches white-text
                    // controls.
                    string strmsg = lbMsg.Text;
                        lbMsg = new Label();
                        lbMsg.AutoSize = false;
                        lbMsg.Size = new Size(400, 19);
                        lbMsg.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        lbMsg.ForeColor = Color.Red;
                        lbMsg.Text = strmsg;
                        lbMsg.Location = new Point(pnlTop.Width - 400, 0);
                        lbMsg.TextAlign = ContentAlignment.TopRight;
                        lbMsg.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                    pnlTop.Controls.Add(lbMsg);
                    // Both radio groups go back to their first option ("all states"), matching
                    // picLogo.Tag = "0" above. After an admin change, the board therefore starts
                    // unfiltered.
                    rdo11.Checked = true;
                    rdo21.Checked = true;
                    //设置 检查当前状态
                    touchInfo.CheckState();
                    //创建桌台控件
                    CreateTableInfo();
                }
                #endregion

                // An empty Tag means no area selection exists, so there is nothing to query.
                if (picLogo.Tag.ToString().Trim() == "") return;

                #region if (picLogo.Tag.ToString().Trim() == "0")
                // Tag "0" gives the queries with no AreaID filter. Any other Tag is the AreaID of
                // the clicked button and is inserted into the WHERE clause. stateIdx 0 to 3 pick
                // all, state 1, states 2 or 5, or state 3, and every other value picks state 4.
                if (picLogo.Tag.ToString().Trim() == "0")
                {
                    if (stateIdx == 0)
                    {
                        //取所有桌台
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName, CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID FROM TBTableList ORDER BY OrderID";
                    }
                    else if (stateIdx == 1)
                    {
                        //空桌台
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE TableState=1 ORDER BY OrderID";
                    }
                    else if (stateIdx == 2)
                    {
                        //在使用 和当日最终结账
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE (TableState=2 or  TableState=5)  ORDER BY OrderID";
                    }
                    else if (stateIdx == 3)
                    {
                        //预订
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE TableState=3 ORDER BY OrderID";
                    }
                    else
                    {
                        //锁定
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE TableState=4 ORDER BY OrderID";
                    }
                }
                else
                {
                    // These queries match the ones above but add AreaID = Tag. Amount1 in every
                    // query is the rounded sum of SPrice*Counts*CountFlag over the table's current
                    // InputID, with ifnull giving 0 when nothing has been ordered.
                    if (stateIdx == 0)
                    {
                        //取所有桌台
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName, CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " ORDER BY OrderID";
                    }
                    else if (stateIdx == 1)
                    {
                        //空桌台
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND TableState=1 ORDER BY OrderID";
                    }
                    else if (stateIdx == 2)
                    {
                        //在使用 和当日最终结账
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND   (TableState=2 or  TableState=5)  ORDER BY OrderID";
                    }
                    else if (stateIdx == 3)
                    {
                        //预订
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND TableState=3 ORDER BY OrderID";
                    }
                    else
                    {
                        //锁定
                        strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND TableState=4 ORDER BY OrderID";
                    }
                }
                #endregion
                // Counters: ksa counts state 1, ksb counts states 2 and 5 together, ksc counts
                // state 3 and ksd counts state 4. Rows in any other state are still in the total
                // but not in a counter.
                DataTable myTable = SqlHelper.ExecuteTables(strCom);

                int ksa = 0;

                int ksb = 0;

                int ksc = 0;

                int ksd = 0;

                // The list view is hidden and the button panel shown, so the board is always shown
                // as buttons after a refresh.
                lvTable.Visible = false;
                lpTable.Visible = true;

                for (int i = 0; i < myTable.Rows.Count; i++)
                {

                    #region System.DBNull
                    // Amount1 is cut, not rounded, to two decimals. For "12.345" the dot is at
                    // index 2, ".345" has length 4 > 3, and Substring(0, 5) gives "12.34". The
                    // display below then formats it with "0.0".
                    if (myTable.Rows[i]["Amount1"].ToString().IndexOf('.') > -1)
                    {
                        if (myTable.Rows[i]["Amount1"].ToString().Substring(myTable.Rows[i]["Amount1"].ToString().IndexOf('.')).Length > 3)
                        {
                            myTable.Rows[i]["Amount1"] = myTable.Rows[i]["Amount1"].ToString().Substring(0, myTable.Rows[i]["Amount1"].ToString().IndexOf('.') + 3);
                        }
                    }
                    //取当前控制
                    Button btnTask = (Button)lpTable.Controls.Find(myTable.Rows[i]["TableID"].ToString(), true)[0];

                    // State 1 is a plain white button showing only the table name.
                    if (myTable.Rows[i]["TableState"].ToString().Trim() == "1")
                    {
                        ksa++;
                        btnTask.BackColor = Color.White;
                        btnTask.ForeColor = Color.Black;
                        btnTask.Text = myTable.Rows[i]["TableName"].ToString();

                    }
                    else if (myTable.Rows[i]["TableState"].ToString().Trim() == "2")
                    {
                        // Any Deposit text other than "0" appends the deposit marker after the
                        // amount. A non-empty group id appends the grouping marker after the name.
                        string Deposit = "";
                        if (myTable.Rows[i]["Deposit"].ToString() != "0")
                        {
                            Deposit = "(押)";
                        }
                        string GroupId = "";
                        // The query aliases this column GroupID. The lookup here still finds it
                        // because DataTable column lookup falls back to a case-insensitive match.
                        if (myTable.Rows[i]["GroupId"].ToString().Trim() != "")
                        {
                            GroupId = "(并)";
                        }
                        ksb++;
                        btnTask.BackColor = Color.Green;
                        btnTask.ForeColor = Color.Yellow;
                        // OpenType "0" shows the live consumption sum (Amount1), the guest count
                        // and the check-in time on three lines separated by blank lines. Any other
                        // OpenType shows only the stored Amount column.
                        if (myTable.Rows[i]["OpenType"].ToString() == "0")
                        {
                            // An empty or zero GuestCount leaves out the guest part, so the last
                            // line holds only the HH:mm check-in time.
                            if (myTable.Rows[i]["GuestCount"].ToString().Trim() == "" || myTable.Rows[i]["GuestCount"].ToString().Trim() == "0")
                            {
                                btnTask.Text = myTable.Rows[i]["TableName"].ToString() + GroupId + "\n\n" + Convert.ToDecimal(myTable.Rows[i]["Amount1"].ToString()).ToString("0.0") + "元" + Deposit + "\n\n" + Convert.ToDateTime(myTable.Rows[i]["CheckInTime"].ToString()).ToString("HH:mm");
                            }
                            else
                            {
                                btnTask.Text = myTable.Rows[i]["TableName"].ToString() + GroupId + "\n\n" + Convert.ToDecimal(myTable.Rows[i]["Amount1"].ToString()).ToString("0.0") + "元" + Deposit + "\n\n" + myTable.Rows[i]["GuestCount"].ToString() + "人 " + Convert.ToDateTime(myTable.Rows[i]["CheckInTime"].ToString()).ToString("HH:mm");
                            }
                        }
                        else
                        {
                            btnTask.Text = myTable.Rows[i]["TableName"].ToString() + "\n\n" + Convert.ToDecimal(myTable.Rows[i]["Amount"].ToString()).ToString("0.0") + "元";
                        }
                    }
                    else if (myTable.Rows[i]["TableState"].ToString().Trim() == "3")
                    {
                        // A booking time that has already passed turns the text red. The label
                        // shows the day of month and the time of the booking.
                        ksc++;
                        btnTask.BackColor = Color.PeachPuff;
                        if (Convert.ToDateTime(myTable.Rows[i]["Booking"].ToString()) < DateTime.Now)
                        {
                            btnTask.ForeColor = Color.Red;
                        }
                        else
                        {
                            btnTask.ForeColor = Color.Black;
                        }
                        btnTask.Text = myTable.Rows[i]["TableName"].ToString() + "\n\n" + Convert.ToDateTime(myTable.Rows[i]["Booking"].ToString()).ToString("d日 HH:mm");
                    }
                    else if (myTable.Rows[i]["TableState"].ToString().Trim() == "4")
                    {
                        // State 4 is dark grey with white text and shows only the name.
                        ksd++;
                        btnTask.BackColor = Color.DarkGray;
                        btnTask.ForeColor = Color.White;
                        btnTask.Text = myTable.Rows[i]["TableName"].ToString();
                    }
                    //如果挂账
                    else if (myTable.Rows[i]["TableState"].ToString().Trim() == "5")
                    {
                        // State 5 uses the same label layout as state 2 and counts toward the same
                        // counter. Only the colours differ: yellow background with black text.
                        string Deposit = "";
                        if (myTable.Rows[i]["Deposit"].ToString() != "0")
                        {
                            Deposit = "(押)";
                        }
                        string GroupId = "";
                        if (myTable.Rows[i]["GroupId"].ToString().Trim() != "")
                        {
                            GroupId = "(并)";
                        }
                        ksb++;
                        btnTask.BackColor = Color.Yellow;
                        btnTask.ForeColor = Color.Black;
                        if (myTable.Rows[i]["OpenType"].ToString() == "0")
                        {
                            if (myTable.Rows[i]["GuestCount"].ToString().Trim() == "" || myTable.Rows[i]["GuestCount"].ToString().Trim() == "0")
                            {
                                btnTask.Text = myTable.Rows[i]["TableName"].ToString() + GroupId + "\n\n" + Convert.ToDecimal(myTable.Rows[i]["Amount1"].ToString()).ToString("0.0") + "元" + Deposit + "\n\n" + Convert.ToDateTime(myTable.Rows[i]["CheckInTime"].ToString()).ToString("HH:mm");
                            }
                            else
                            {
                                btnTask.Text = myTable.Rows[i]["TableName"].ToString() + GroupId + "\n\n" + Convert.ToDecimal(myTable.Rows[i]["Amount1"].ToString()).ToString("0.0") + "元" + Deposit + "\n\n" + myTable.Rows[i]["GuestCount"].ToString() + "人 " + Convert.ToDateTime(myTable.Rows[i]["CheckInTime"].ToString()).ToString("HH:mm");
                            }
                        }
                        else
                        {
                            btnTask.Text = myTable.Rows[i]["TableName"].ToString() + "\n\n" + Convert.ToDecimal(myTable.Rows[i]["Amount"].ToString()).ToString("0.0") + "元";
                        }

                    }
                    #endregion


                        // The Tag packs six comma-separated fields in a fixed order: CheckInTime,
                        // TableState, Amount, TableType, InputID, OpenType. Any code that splits
                        // this string depends on that order.
                        btnTask.Tag = myTable.Rows[i]["CheckInTime"].ToString() + "," + myTable.Rows[i]["TableState"].ToString() + "," + myTable.Rows[i]["Amount"].ToString() + "," + myTable.Rows[i]["TableType"].ToString() + "," + myTable.Rows[i]["InputID"].ToString() + "," + myTable.Rows[i]["OpenType"].ToString();

                    if (txtKey1.Text.Trim() != "")
                    {
                        if (txtKey1.Text.Trim() == myTable.Rows[i]["TableID"].ToString().Trim())
                        {
                        }
                    }
                }
                // The total is the number of rows returned, so it follows the current area and
                // state filter.
                txtAll.Text = myTable.Rows.Count.ToString();
                txtUse.Text = ksb.ToString();
                txtUnUse.Text = ksa.ToString();
                txtBooking.Text = ksc.ToString();
                txtStop.Text = ksd.ToString();

                #region 筛选当餐次 美式开台个数
                // The counting window runs from the EndTime of this counter's latest TBEndWork
                // record (by StrTime) up to now. With no record, the fixed early start date makes
                // all settled history count.
                string endDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string strDate = "2000-01-01 01:01:01";
                strCom = "SELECT EndTime,MoneyD FROM TBEndWork WHERE CounterID=" + ParamInfo.COUNTER_ID + " ORDER BY StrTime DESC limit 0,1";
                DataTable dtEndWork = SqlHelper.ExecuteTables(strCom);
                if (dtEndWork.Rows.Count > 0)
                {
                    strDate = Convert.ToDateTime(dtEndWork.Rows[0]["EndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                }
                GPParameter[] myCnn =
                    {
                        new GPParameter ("@strDate",strDate),
                        new GPParameter ("@endDate",endDate),
                    };

                // Counts check-ins settled at this counter in the window, excluding SettleType 3
                // and keeping only rows whose InputID equals InputIDP. The dates are passed as
                // parameters, while COUNTER_ID is concatenated into the text.
                strCom = "select count(*) FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate and InputID=InputIDP ";
                object objXF = SqlHelper.ExecuteScalar(strCom, myCnn);
                // An empty scalar result, either null or DBNull, is shown as zero.
                if (objXF is DBNull || objXF == null)
                {
                    txtAllOpen.Text = "0台";
                }
                else
                {
                    txtAllOpen.Text = objXF.ToString() + "台";
                }
                #endregion

            }
            catch (Exception e2)
            {
                // Any failure in the refresh is reported in a modal box and the method returns. A
                // timer tick stays disabled until the box is closed and the call returns.
                MessageBox.Show(e2.Message);
            }
        }
        /// <summary>
        /// Handles clicks on every area button, including the "all" button. The clicked button's
        /// Name becomes picLogo.Tag, so the following GetTableInfo call filters by that area.
        /// </summary>
        private void toolImage_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < pnlTop.Controls.Count; i++)
                {
                    // Buttons are matched by Name, which is the AreaID or "0", so the clicked
                    // button is highlighted green.
                    if (pnlTop.Controls[i].Name == ((GPButton)sender).Name)
                    {
                        ((GPButton)pnlTop.Controls[i]).BaseColor = Color.Green;
                        picLogo.Tag = pnlTop.Controls[i].Name;
                    }
                    else
                    {
                        // Only white-text controls are reset to transparent. That covers the area
                        // buttons and skips the red message label, which is not a GPButton and
                        // would fail the cast.
                        if (pnlTop.Controls[i].ForeColor == Color.White)
                        {
                            ((GPButton)pnlTop.Controls[i]).BaseColor = Color.Transparent;
                        }
                    }
                }
                // Clearing the key box means the next refresh starts without a typed table filter.
                txtKey1.Text = "";
                touchInfo.CheckState();
                // CreateTableInfo runs before GetTableInfo so the buttons exist when GetTableInfo
                // looks them up by TableID.
                CreateTableInfo();
                GetTableInfo();
                this.DoubleBuffered = true;
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }
        /// <summary>
        /// Shared CheckedChanged handler for two parallel radio groups (rdo1x and rdo2x). Each pair
        /// with the same final digit means the same filter. It maps the pair to stateIdx 0 to 4 and
        /// keeps both groups showing the same choice.
        /// </summary>
        private void rdoState_CheckedChanged(object sender, EventArgs e)
        {
            // strIdx works as a re-entry guard. Setting Checked on the partner radio below raises
            // this event again, and while strIdx is 2 (or 1) those nested calls return at once
            // instead of refreshing twice.
            if (strIdx == 1 || strIdx == 2)
            {
                return;
            }
            strIdx = 2;
            RadioButton rdo = (RadioButton)sender;
            if (rdo.Name == "rdo11" || rdo.Name == "rdo21")
            {
                rdo11.Checked = true;
                rdo21.Checked = true;
                stateIdx = 0;
            }
            else if (rdo.Name == "rdo12" || rdo.Name == "rdo22")
            {
                rdo12.Checked = true;
                rdo22.Checked = true;
                stateIdx = 1;
            }
            else if (rdo.Name == "rdo13" || rdo.Name == "rdo23")
            {
                rdo13.Checked = true;
                rdo23.Checked = true;
                stateIdx = 2;
            }
            else if (rdo.Name == "rdo14" || rdo.Name == "rdo24")
            {
                rdo14.Checked = true;
                rdo24.Checked = true;
                stateIdx = 3;
            }
            else if (rdo.Name == "rdo15" || rdo.Name == "rdo25")
            {
                rdo15.Checked = true;
                rdo25.Checked = true;
                stateIdx = 4;
            }
            // The board is rebuilt and refreshed with the new stateIdx, then the guard is released
            // so the next user change is handled.
            CreateTableInfo();
            GetTableInfo();
            strIdx = 0;

        }
        /// <summary>
        /// Periodic refresh. Every tick rechecks touchInfo state and refreshes the table board.
        /// Every 32nd tick also handles the heartbeat and rotates the advert image.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
                // The timer is stopped while the tick runs, so a slow refresh or an open error box
                // does not let ticks overlap. It is re-enabled only at the end.
                timer1.Enabled = false;

                // m counts up to 31 and is reset on the tick that finds it above 30. Ticks with m
                // from 0 to 30 only increment it, so the block below runs once every 32 ticks.
                if (m > 30) {
                    m = 0;

                    #region 是否使用了云端版 租赁权限管理 
                    // When LOGIN_GUBUM is 3, Heartbeat is queued with BeginInvoke on the form. It
                    // runs later on the UI thread rather than inside this tick.
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        HeartbeatDelegate method = new HeartbeatDelegate(Heartbeat);
                        base.BeginInvoke(method);
                    }
                    #endregion

                    //内容切换
                    ad_img_indx++;
                    // The index wraps to 0 after the last image. With an empty list it also resets
                    // to 0, and the Length check skips the assignment, so no image is indexed.
                    if (ad_img_indx > ad_img_lst.Length - 1)
                    {
                        ad_img_indx = 0;
                    }
                    if (ad_img_lst.Length > 0)
                    ad_img.Image = ad_img_lst[ad_img_indx];

                }
                else {
                    m++;
                }

                // CheckState runs before GetTableInfo, matching the order used in the other
                // callers.
                touchInfo.CheckState();

                GetTableInfo();

                timer1.Enabled = true;

        }

    }
}
