/*
 * Runs the table-board actions of the main form and draws one button per dining table.
 * CreateTableInfo picks a query from the area held in picLogo.Tag and the state filter in
 * stateIdx, and fills lpTable with coloured buttons whose Name is the TableID. The four action
 * methods act on selectButton, the chosen button. Each reads the table's current TableState, and
 * sometimes the OpenType of its table type, with the shared strCom field. It either rejects the
 * action with a message or opens the matching dialog or SelectTable. After a dialog, most paths
 * call GetTableInfo so the board shows the new state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TortaVo.OBRILIO
{
    public partial class Main : GPSkin.Forms.SkinForm
    {
        #region 变量   
        /// <summary>
        /// Checks out the selected table. The checkout form is allowed only when the stored
        /// TableState is 2 or 5, the values the message calls in use. Any exception, including a
        /// database error, is shown as a message box and not rethrown.
        /// </summary>
        private void GukeJiezhang()
        {
            try
            {
                // With no table buttons on the panel there is nothing to act on, so the method
                // returns quietly before selectButton is read.
                if (lpTable.Controls.Count == 0)
                    return;
                // Single quotes in the TableID are doubled so the ID stays inside the SQL string
                // literal.
                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                object obj1 = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom);
                // A missing TableID row gives null, and a NULL column gives DBNull. Both are
                // reported as bad table data.
                if (obj1 is System.DBNull || obj1 == null)
                {
                    System.Windows.Forms.MessageBox.Show("餐台信息有误！");
                    return;
                }
                if (obj1.ToString() != "2" && obj1.ToString() != "5")
                {
                    System.Windows.Forms.MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                    return;
                }

                // The checkout form is kept in ParamInfo.FRM_CHECKOUT and named, so other code can
                // reach the open instance through that shared field.
                ParamInfo.FRM_CHECKOUT = new CheckOutST(selectButton.Name);
                ParamInfo.FRM_CHECKOUT.Name = "CheckOutST";
                // The board is refreshed for every dialog result except No.
                if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                {
                    GetTableInfo();
                }


            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens a table for new guests. SelectTable is reached only when the table's state is "1",
        /// which the message and the drawing code treat as waiting (待用). Any other state, or a
        /// missing row, is refused with a message.
        /// </summary>
        private void GukeKaidan()
        {
            try
            {

                if (lpTable.Controls.Count == 0)
                    return;
                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                object obj1 = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom);
                if (obj1 is System.DBNull || obj1 == null)
                {
                    System.Windows.Forms.MessageBox.Show("餐台信息有误！");
                    return;
                }
                if (obj1.ToString() != "1")
                {
                    System.Windows.Forms.MessageBox.Show("只能对待用中的餐台进行开台！");
                    return;
                }
                // The opening itself happens in SelectTable. This method only guards on the
                // current state.
                SelectTable(selectButton.Name);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Runs the booking-based opening flow as a chain of modal dialogs whose results decide the
        /// next step. OK from CheckInB goes to adding items with mode "1". No from CheckInB goes to
        /// CheckInST, and if that returns OK, to adding items with mode "0". Any other CheckInB
        /// result only refreshes the board.
        /// </summary>
        private void YuyueKaitai()
        {
            try
            {

                if (lpTable.Controls.Count == 0)
                    return;
                DialogResult drYY = new CheckInB(selectButton.Name).ShowDialog();//预约
                // When the items dialog returns No, the flow goes straight on to checkout. Any
                // other result just refreshes the table board.
                if (drYY == DialogResult.OK)
                {
                    if (new AddConsumST(selectButton.Name, "1").ShowDialog() == DialogResult.No)
                    {
                        ParamInfo.FRM_CHECKOUT = new CheckOutST(selectButton.Name);
                        ParamInfo.FRM_CHECKOUT.Name = "CheckOutST";
                        if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                        {
                            GetTableInfo();
                        }
                    }
                    else
                        GetTableInfo();
                }
                else if (drYY == DialogResult.No)
                {
                    DialogResult drK = new CheckInST(selectButton.Name, "1").ShowDialog();
                    if (drK == DialogResult.OK)//开台并增加菜
                    {
                        // Mirrors the booking branch, but passes "0" to AddConsumST in place of
                        // "1".
                        if (new AddConsumST(selectButton.Name, "0").ShowDialog() == DialogResult.No)
                        {
                            ParamInfo.FRM_CHECKOUT = new CheckOutST(selectButton.Name);
                            ParamInfo.FRM_CHECKOUT.Name = "CheckOutST";
                            if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                            {
                                GetTableInfo();
                            }
                        }
                        else
                            GetTableInfo();
                    }
                }
                else
                {
                    GetTableInfo();
                }

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Adds consumption to the selected table. The rule depends on the table type's OpenType,
        /// fetched with the state in one query through a correlated subquery on TBTableType. For
        /// OpenType "0", only states 2 and 5 may continue. For any other OpenType, every state
        /// except 4 (the repair state) may continue, including a waiting table.
        /// </summary>
        private void ZhengjiaXiaofei()
        {
            try
            {
                if (lpTable.Controls.Count == 0)
                    return;
                strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // No row means the TableID no longer exists in TBTableList.
                if (dt.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("餐台信息有误！");
                    return;
                }
                if (dt.Rows[0]["OpenType"].ToString() == "0")
                {
                    // The rejection text here is the same one the checkout path uses, though this
                    // path adds consumption.
                    if (dt.Rows[0]["TableState"].ToString() != "2" && dt.Rows[0]["TableState"].ToString() != "5")
                    {
                        System.Windows.Forms.MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                        return;
                    }
                }
                else
                {
                    if (dt.Rows[0]["TableState"].ToString() == "4")
                    {
                        System.Windows.Forms.MessageBox.Show("此餐台因故障不能进行增加消费！");
                        return;
                    }
                }
                // Both accepted cases go through SelectTable, the same entry point used for
                // opening a table.
                SelectTable(selectButton.Name);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion
        /// <summary>
        /// Rebuilds the table panel from the database. picLogo.Tag picks the area: empty draws
        /// nothing, "0" means all areas, and any other value is put straight into the query as
        /// AreaID. stateIdx filters by state: 0 is all, 1 is state 1, 2 is states 2 or 5, 3 is
        /// state 3, and any other value is state 4. All ten queries return the same columns in
        /// OrderID order, so the button loop reads them the same way.
        /// </summary>
        private void CreateTableInfo()
        {
            // The list view is cleared first, before the empty-area return. That return leaves
            // lpTable and its old buttons as they were.
            lvTable.Items.Clear();
            if (picLogo.Tag.ToString().Trim()=="")
            {
                return;
            }
            if (picLogo.Tag.ToString().Trim()=="0")
            {
                if (stateIdx == 0)
                {
                    // Amount1 is the sum of SPrice*Counts*CountFlag over the table's TBConsumList
                    // rows for its current InputID. It is 0 when there are none and is passed
                    // through round. ParamInfo.LANGUAGE_FLAG is appended to the TableName and
                    // ItemText column names, so the query picks the language variant of those
                    // columns. GuestCount, Deposit and GroupID come from the TBCheckIn row with
                    // the same InputID, and Booking from TBBookingMain.
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                  " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                  " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName, CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID FROM TBTableList ORDER BY OrderID";
                }
                else if (stateIdx == 1)
                {
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                   " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                   " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE TableState=1 ORDER BY OrderID";
                }
                else if (stateIdx == 2)
                {
                    // Filter 2 covers both states that the action methods treat as in use, 2 and
                    // 5.
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                   " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                   " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE (TableState=2 or  TableState=5)  ORDER BY OrderID";
                }
                else if (stateIdx == 3)
                {
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                   " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                   " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE TableState=3 ORDER BY OrderID";

                }
                else
                {
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                  " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                  " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE TableState=4 ORDER BY OrderID";

                }
            }
            else
            {
                if (stateIdx == 0)//所有的
                {
                    // picLogo.Tag is joined in unquoted, so AreaID is compared as a bare value. A
                    // Tag that is not a plain number would break the query.
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                   " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                   " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName, CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " ORDER BY OrderID";
                }
                else if (stateIdx == 1)//待用
                {
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                   " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                   " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND TableState=1 ORDER BY OrderID";
                }
                else if (stateIdx == 2)//就餐
                {
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                   " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                   " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND   (TableState=2 or  TableState=5)  ORDER BY OrderID";
                }
                else if (stateIdx == 3)//维修
                {
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                   " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                   " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND TableState=3 ORDER BY OrderID";

                }
                else
                {
                    strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG +
                                  " TableName,InputID,(select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID=TBTableList.InputID) Amount1,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                                  " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,(select Deposit from TBCheckIn where InputID=TBTableList.InputID) Deposit,(select GroupID from TBCheckIn where InputID=TBTableList.InputID) GroupID  FROM TBTableList WHERE AreaID=" + picLogo.Tag.ToString() + " AND TableState=4 ORDER BY OrderID";

                }
            }
            // The query runs once, and each row becomes one button in lpTable. Nothing here
            // catches exceptions, so a query error or a failed conversion below reaches the
            // caller.
            DataTable dtTable = SqlHelper.ExecuteTables(strCom);
            // These counters go up by state as buttons are made. State 5 is counted in n2 with
            // state 2.
            int n1 = 0, n2 = 0, n3 = 0, n4 = 0;
            // The button panel is shown in place of the list view, and its old buttons are removed
            // before new ones are added.
            lvTable.Visible = false;
            lpTable.Visible = true;
            lpTable.Controls.Clear();
            for (int ix = 0; ix < dtTable.Rows.Count; ix++)
            {
                // Cuts Amount1 to at most two decimals by text, not by rounding. For example,
                // "12.3456" has its dot at index 2, and ".3456" is longer than 3 characters, so
                // Substring(0, 5) gives "12.34". A value with no dot is left as is.
                if (dtTable.Rows[ix]["Amount1"].ToString().IndexOf('.') > -1)
                {
                    if (dtTable.Rows[ix]["Amount1"].ToString().Substring(dtTable.Rows[ix]["Amount1"].ToString().IndexOf('.')).Length > 3)
                    {
                        dtTable.Rows[ix]["Amount1"] = dtTable.Rows[ix]["Amount1"].ToString().Substring(0, dtTable.Rows[ix]["Amount1"].ToString().IndexOf('.') + 3);
                    }
                }
                System.Windows.Forms.Button btn1 = new System.Windows.Forms.Button();
                btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                // ISUSETOUCH "0" wires the normal click handler. Any other value wires the touch
                // handler.
                if (ParamInfo.ISUSETOUCH == "0")
                {
                    btn1.Click += new System.EventHandler(this.btn1_Click);
                }
                else
                {
                    btn1.Click += new System.EventHandler(this.btnT_Click);
                }
                // The button Name holds the TableID. The action methods read it back from
                // selectButton.Name for their queries.
                btn1.Name = dtTable.Rows[ix]["TableID"].ToString();
                // Every button shares the same context menu instance.
                btn1.ContextMenuStrip = contextMenuStrip1;
                // Each known state sets its own colours and a 100×90 size. A state outside 1–5
                // gets a button with the default size, colour and text, but it still gets the
                // Name, Tag and handler.
                if (dtTable.Rows[ix]["TableState"].ToString().Trim() == "1")//待用
                {
                    n1++;
                    btn1.BackColor = System.Drawing.Color.White;
                    btn1.ForeColor = System.Drawing.Color.Black;
                    btn1.Width = 100;
                    btn1.Height = 90;
                    btn1.Text = dtTable.Rows[ix]["TableName"].ToString(); ;
                }
                else if (dtTable.Rows[ix]["TableState"].ToString().Trim() == "2")//就餐
                {
                    n2++;
                    btn1.BackColor = Color.Green;
                    btn1.ForeColor = System.Drawing.Color.Yellow;
                    btn1.Width = 100;
                    btn1.Height = 90;
                    // For OpenType "0", the label shows the name, the consumption total Amount1 to
                    // one decimal, the deposit and group marks, and the check-in time as HH:mm.
                    // The guest count appears only when it is non-empty and non-zero.
                    if (dtTable.Rows[ix]["OpenType"].ToString() == "0")//非开放
                    {
                        string StrDY = "";
                        // Any Deposit text other than "0" adds the (押) mark, including an empty
                        // value from a missing TBCheckIn row.
                        if (dtTable.Rows[ix]["Deposit"].ToString()!="0")
                        {
                            StrDY = "(押)";
                        }
                        string StrBB = "";
                        // Reads "GroupId" while the query returns "GroupID". This works because
                        // DataRow lookup by name falls back to a case-insensitive match.
                        if (dtTable.Rows[ix]["GroupId"].ToString().Trim() != "")
                        {
                            StrBB = "(并)";
                        }
                        if (dtTable.Rows[ix]["GuestCount"].ToString().Trim() == "" || dtTable.Rows[ix]["GuestCount"].ToString().Trim() == "0")
                        {
                            btn1.Text = dtTable.Rows[ix]["TableName"].ToString() +StrBB+ "\n\n"
                            + Convert.ToDecimal(dtTable.Rows[ix]["Amount1"].ToString()).ToString("0.0") + "元"+StrDY+"\n\n"
                            + Convert.ToDateTime(dtTable.Rows[ix]["CheckInTime"].ToString()).ToString("HH:mm");
                        }
                        else
                        {
                            btn1.Text = dtTable.Rows[ix]["TableName"].ToString() + StrBB + "\n\n"
                            + Convert.ToDecimal(dtTable.Rows[ix]["Amount1"].ToString()).ToString("0.0") + "元" + StrDY + "\n\n"
                               + dtTable.Rows[ix]["GuestCount"].ToString() + "人 "
                               + Convert.ToDateTime(dtTable.Rows[ix]["CheckInTime"].ToString()).ToString("HH:mm");
                        }
                    }
                    else//开放
                    {
                        // Open-type tables show the stored Amount column in place of the summed
                        // Amount1, and show no time, guests or marks.
                        btn1.Text = dtTable.Rows[ix]["TableName"].ToString() + "\n\n"
                      + Convert.ToDecimal(dtTable.Rows[ix]["Amount"].ToString()).ToString("0.0") + "元";
                    }
                }
                else if (dtTable.Rows[ix]["TableState"].ToString().Trim() == "3")//预约
                {
                    n3++;
                    btn1.BackColor = Color.PeachPuff;
                    btn1.ForeColor = System.Drawing.Color.White;
                    btn1.Width = 100;
                    btn1.Height = 90;
                    btn1.Text = dtTable.Rows[ix]["TableName"].ToString();
                }
                else if (dtTable.Rows[ix]["TableState"].ToString().Trim() == "4")//维修
                {
                    n4++;
                    btn1.BackColor = Color.DarkGray;
                    btn1.ForeColor = System.Drawing.Color.White;
                    btn1.Width = 100;
                    btn1.Height = 90;
                    btn1.Text = dtTable.Rows[ix]["TableName"].ToString();
                }
                else if (dtTable.Rows[ix]["TableState"].ToString().Trim() == "5")
                {
                    // State 5 is drawn like state 2 with the same label rules, but on a yellow
                    // background with black text.
                    string StrDY = "";
                    if (dtTable.Rows[ix]["Deposit"].ToString() != "0")
                    {
                        StrDY = "(押)";
                    }
                    string StrBB = "";
                    if (dtTable.Rows[ix]["GroupId"].ToString().Trim() != "")
                    {
                        StrBB = "(并)";
                    }
                    n2++;
                    btn1.BackColor = Color.Yellow;
                    btn1.ForeColor = System.Drawing.Color.Black;
                    btn1.Width = 100;
                    btn1.Height = 90;
                    if (dtTable.Rows[ix]["OpenType"].ToString() == "0")//非开放
                    {
                        if (dtTable.Rows[ix]["GuestCount"].ToString().Trim() == "" || dtTable.Rows[ix]["GuestCount"].ToString().Trim() == "0")
                        {
                            btn1.Text = dtTable.Rows[ix]["TableName"].ToString() +StrBB+ "\n\n"
                            + Convert.ToDecimal(dtTable.Rows[ix]["Amount1"].ToString()).ToString("0.0") + "元" + StrDY + "\n\n"
                            + Convert.ToDateTime(dtTable.Rows[ix]["CheckInTime"].ToString()).ToString("HH:mm");
                        }
                        else
                        {
                            btn1.Text = dtTable.Rows[ix]["TableName"].ToString() + StrBB + "\n\n"
                            + Convert.ToDecimal(dtTable.Rows[ix]["Amount1"].ToString()).ToString("0.0") + "元" + StrDY + "\n\n"
                               + dtTable.Rows[ix]["GuestCount"].ToString() + "人 "
                                     + Convert.ToDateTime(dtTable.Rows[ix]["CheckInTime"].ToString()).ToString("HH:mm");
                        }
                    }
                    else//开放
                    {
                        btn1.Text = dtTable.Rows[ix]["TableName"].ToString() + "\n\n"
                      + Convert.ToDecimal(dtTable.Rows[ix]["Amount"].ToString()).ToString("0.0") + "元";
                    }
                }
                // Tag packs six comma-separated fields in this fixed order: CheckInTime,
                // TableState, Amount, TableType, InputID, OpenType. Reading one by position
                // depends on that order, and a comma inside any value would shift the fields after
                // it.
                btn1.Tag = dtTable.Rows[ix]["CheckInTime"].ToString() + "," + dtTable.Rows[ix]["TableState"].ToString() + "," + dtTable.Rows[ix]["Amount"].ToString() + "," + dtTable.Rows[ix]["TableType"].ToString() + "," + dtTable.Rows[ix]["InputID"].ToString() + "," + dtTable.Rows[ix]["OpenType"].ToString();
                // A 1-pixel margin keeps the buttons close together in the panel's layout.
                btn1.Margin = new Padding(1);
                lpTable.Controls.Add(btn1);
            }
        }

    }
}
