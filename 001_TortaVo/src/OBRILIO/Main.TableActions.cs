/*
 * Handles the main form's table-board actions: opening a table, adding consumption, checking out,
 * cancelling an opening and clearing a table. It also handles the left and top toolbars, hotkeys,
 * caller-ID callbacks and shutdown. Most table actions first read TableState from TBTableList for
 * the selected board button (selectButton) or a typed table ID. They stop with a message unless
 * the state string is one of the allowed values, then open a dialog or call SelectTable. When the
 * board lpTable holds no controls, several actions instead reveal pnlTable for typed entry and
 * write a code into txtTable.Tag naming the action. SQL is assembled in the shared strCom field
 * with values passed through EscapeSql, and most actions that change data end with GetTableInfo to
 * reload the board.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Diagnostics;
using TortaVo.GPSkin.Buttons;

namespace TortaVo.OBRILIO
{
    public partial class Main : TortaVo.GPSkin.Forms.SkinForm
    {
        /// <summary>
        /// Checks out the selected table. With no buttons on lpTable it shows pnlTable for typed
        /// entry, tagged "3", and returns. Otherwise TableState must be "2" or "5"; null, DBNull or
        /// any other value shows a message and stops. The CheckOutS dialog is kept in the static
        /// ParamInfo.FRM_CHECKOUT under the name "CheckOutS". The board is reloaded for every
        /// result except No, and any exception is shown as a message box.
        /// </summary>
        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0)
                {
                    pnlTable.Visible = true;
                    txtTable.Tag = "3";
                    txtTable.Text = "";
                    txtTable.Focus();
                    return;
                }

                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                object objTableState = SqlHelper.ExecuteScalar(strCom);
                // A missing value and a DBNull value are both treated as bad table data before the
                // state string is compared.
                if (objTableState is DBNull || objTableState == null)
                {
                    MessageBox.Show("餐台信息有误！");
                    return;
                }
                else if (objTableState.ToString() == "2" || objTableState.ToString() == "5")
                { }
                else
                {
                    MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                    return;
                }
                ParamInfo.FRM_CHECKOUT = new CheckOutS(selectButton.Name);
                ParamInfo.FRM_CHECKOUT.Name = "CheckOutS";
                if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                {
                    GetTableInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs for each command key before the focused control sees it. It first syncs the two key
        /// boxes: with pnlShow visible, txtKey2's text is copied into txtKey1 and txtKey2 gets
        /// focus; otherwise the copy runs the other way and txtKey1 gets focus. Either way, txtKey1
        /// holds the typed text for the checks below. Returning true marks the key as consumed.
        /// Returning false lets the key continue through normal processing. Keys not listed fall
        /// through to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (pnlShow.Visible)
            {
                txtKey1.Text = txtKey2.Text;
                txtKey2.Focus();
            }
            else
            {
                txtKey2.Text = txtKey1.Text;
                txtKey1.Focus();
            }
            switch (keyData)
            {
                // F2 opens a table. An empty board shows the typed-entry panel tagged "1".
                // Otherwise the table's state must be exactly "1".
                case Keys.F2:
                    if (lpTable.Controls.Count == 0)
                    {
                        pnlTable.Visible = true;
                        txtTable.Tag = "1";
                        txtTable.Text = "";
                        txtTable.Focus();
                        return false;
                    }
                    // A typed table ID in txtKey1 takes precedence over the selected board button.
                    // The same order is repeated when SelectTable is called below, so the state
                    // check and the selection refer to the same table. With neither available, a
                    // prompt is shown.
                    if (txtKey1.Text.Trim() != "")
                    {
                        strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(txtKey1.Text.Trim()) + "'";
                    }
                    else if (selectButton != null)
                    {
                        strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                    }
                    else
                    {
                        MessageBox.Show("请选择要开单的餐台信息！");
                        return false;
                    }
                    object objTableState = SqlHelper.ExecuteScalar(strCom);
                    if (objTableState == null || objTableState is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return false;
                    }
                    else if (objTableState.ToString() != "1")
                    {
                        MessageBox.Show("只能对待用中的餐台进行开台！");
                        return false;
                    }

                    if (txtKey1.Text.Trim() != "")
                    {
                        SelectTable(txtKey1.Text.Trim());
                    }
                    else if (selectButton != null)
                    {
                        SelectTable(selectButton.Name);
                    }
                    // F2 is reported as handled only after SelectTable runs; every rejection above
                    // returns false.
                    return true;
                // F5 adds consumption to a table. It follows the same steps as F2, but the entry
                // panel is tagged "2" and the state must be "2" or "5" instead of "1".
                case Keys.F5:
                    if (lpTable.Controls.Count == 0)
                    {
                        pnlTable.Visible = true;
                        txtTable.Tag = "2";
                        txtTable.Text = "";
                        txtTable.Focus();
                        return false;
                    }
                    if (txtKey1.Text.Trim() != "")
                    {
                        strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(txtKey1.Text.Trim()) + "'";
                    }
                    else if (selectButton != null)
                    {
                        strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                    }
                    else
                    {
                        MessageBox.Show("请选择增加消费的餐台信息！");
                        return false;
                    }
                    object objTableState2 = SqlHelper.ExecuteScalar(strCom);
                    if (objTableState2 is DBNull || objTableState2 == null)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return false;
                    }
                    else if (objTableState2.ToString() == "2" || objTableState2.ToString() == "5")
                    { }
                    else
                    {
                        MessageBox.Show("只能对使用中的餐台进行增加消费！");
                        return false;
                    }
                    if (txtKey1.Text.Trim() != "")
                    {
                        SelectTable(txtKey1.Text.Trim());
                    }
                    else if (selectButton != null)
                    {
                        SelectTable(selectButton.Name);
                    }
                    return true;
                // F8 sends a fixed raw control string to the default printer, the same string that
                // btn10 sends.
                case Keys.F8:

                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    // A newly created PrintDocument starts with the system default printer, so its
                    // PrinterName is the target for the raw send.
                    string strname = pd.PrinterSettings.PrinterName;
                    string strS = "";
                    strS = strS + (char)27 + "p" + (char)0 + (char)60 + (char)255;
                    RawPrinterHelper.SendStringToPrinter(strname, strS);
                    return true;
                // Escape only hides the typed-entry panel.
                case Keys.Escape:
                    pnlTable.Visible = false;
                    return true;
                // Enter passes txtKey1's text to SelectTable untrimmed and without reading the
                // table state first.
                case Keys.Enter:
                    SelectTable(txtKey1.Text);
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtKey2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
            }
        }

        /// <summary>
        /// Context-menu checkout. It performs the same state check ("2" or "5") and the same
        /// CheckOutS flow as btnCheckOut_Click, but on an empty board it returns silently instead
        /// of opening the entry panel.
        /// </summary>
        private void 顾客结账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                object objTableState = SqlHelper.ExecuteScalar(strCom);
                if (objTableState is DBNull || objTableState == null)
                {
                    MessageBox.Show("餐台信息有误！");
                    return;
                }
                else if (objTableState.ToString() == "2" || objTableState.ToString() == "5")
                { }
                else
                {
                    MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                    return;
                }
                ParamInfo.FRM_CHECKOUT = new CheckOutS(selectButton.Name);
                ParamInfo.FRM_CHECKOUT.Name = "CheckOutS";
                if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                {
                    GetTableInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Context-menu table opening: the state must be exactly "1" before SelectTable is called
        /// for the selected button.
        /// </summary>
        private void 顾客开单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                object objTableState = SqlHelper.ExecuteScalar(strCom);
                if (objTableState is DBNull || objTableState == null)
                {
                    MessageBox.Show("餐台信息有误！");
                    return;
                }
                else if (objTableState.ToString() != "1")
                {
                    MessageBox.Show("只能对待用中的餐台进行开台！");
                    return;
                }
                SelectTable(selectButton.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Context-menu add-consumption: the state must be "2" or "5" before SelectTable is called
        /// for the selected button.
        /// </summary>
        private void 增加消费ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                object objTableState = SqlHelper.ExecuteScalar(strCom);
                if (objTableState is DBNull || objTableState == null)
                {
                    MessageBox.Show("餐台信息有误！");
                    return;
                }
                else if (objTableState.ToString() == "2" || objTableState.ToString() == "5")
                { }
                else
                {
                    MessageBox.Show("只能对使用中的餐台进行增加消费！");
                    return;
                }
                SelectTable(selectButton.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the ChangeOrder dialog for the selected table and reloads the board only when it
        /// returns OK.
        /// </summary>
        private void 批量转单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                if (new ChangeOrder(selectButton.Name).ShowDialog() == DialogResult.OK)
                {
                    GetTableInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cancels an opened table. The table's InputID is read first, because the final update
        /// clears InputID to ''. That ID's consumption and check-in rows are then deleted. Check-in
        /// rows whose InputIDP pointed at it are made to point to their own InputID, with UpState 0
        /// and IsSettle 1. No try/catch wraps these queries, so a failure leaves the handler after
        /// whichever statements already ran.
        /// </summary>
        private void 取消开台ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string inputId = SqlHelper.ExecuteScalar("SELECT InputID FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'").ToString();
            SqlHelper.ExecuteNonQuery("delete from TBConsumList where InputID='" + EscapeSql(inputId) + "'");
            SqlHelper.ExecuteNonQuery("delete from TBCheckIn where InputID='" + EscapeSql(inputId) + "'");
            SqlHelper.ExecuteNonQuery("update TBCheckIn set InputIDP=InputID,UpState=0,IsSettle=1 where  InputIDP='" + EscapeSql(inputId) + "'");
            strCom = "SELECT BookingID FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
            // An empty BookingID returns the table to state 1 and calls SetBookingId with the
            // table name and "1". A non-empty BookingID sets state 3 instead, without that call.
            if (SqlHelper.ExecuteScalar(strCom).ToString().Trim() == "")
            {
                SqlHelper.ExecuteNonQuery("update TBTableList set TableState=1,InputID='' WHERE TableID='" + EscapeSql(selectButton.Name) + "'");
                gf.SetBookingId(selectButton.Name, "1");
            }
            else
            {
                SqlHelper.ExecuteNonQuery("update TBTableList set TableState=3,InputID='' WHERE TableID='" + EscapeSql(selectButton.Name) + "'");
            }
            GetTableInfo();
        }

        /// <summary>
        /// Asks for confirmation; answering No cancels the close. On Yes, when ISUSEPOS is "1" or
        /// "2", every running process whose name exactly matches one of the two listed names is
        /// killed. The current process is then terminated. Exceptions at either level are
        /// swallowed, so closing never shows an error.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (MessageBox.Show("您确定要退出系统吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                if (ParamInfo.ISUSEPOS == "1" || ParamInfo.ISUSEPOS == "2")
                {
                    // ProcessName carries no file extension, so the comparisons use bare names.
                    Process[] processes = System.Diagnostics.Process.GetProcesses();
                    foreach (Process p in processes)
                    {
                        if ("IxvaBex" == p.ProcessName)
                        {
                            p.Kill();
                        }
                        if ("WX" == p.ProcessName)
                        {
                            p.Kill();
                        }
                    }
                }
                try
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    Application.ExitThread();
                    Environment.Exit(0);
                    Application.Exit();
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Enables toolbar buttons from the selected button's Tag, a comma-separated string read at
        /// index 1 and index 5, so it needs at least six fields. If field 5 is "0", btn7 and btn8
        /// are enabled only when field 1 is "2", and btn4 is enabled. Otherwise only btn8 follows
        /// field 1, while btn7 and btn4 are disabled. For example, "x,2,x,x,x,1" enables btn8 and
        /// disables btn7 and btn4. A field-1 value outside "1" to "4" leaves btn7 and btn8
        /// unchanged.
        /// </summary>
        private void lvTable_MouseClick(object sender, MouseEventArgs e)
        {
            if (lpTable.Controls.Count == 0)
            {
                return;
            }
            string[] str = selectButton.Tag.ToString().Split(',');
            if (str[5] == "0")
            {
                if (str[1].Trim() == "1")
                {
                    btn7.Enabled = false;
                    btn8.Enabled = false;
                }
                else if (str[1].Trim() == "2")
                {
                    btn7.Enabled = true;
                    btn8.Enabled = true;
                }
                else if (str[1].Trim() == "3")
                {
                    btn7.Enabled = false;
                    btn8.Enabled = false;
                }
                else if (str[1].Trim() == "4")
                {
                    btn7.Enabled = false;
                    btn8.Enabled = false;
                }
                btn4.Enabled = true;
            }
            else
            {
                if (str[1].Trim() == "1")
                {
                    btn8.Enabled = false;
                }
                else if (str[1].Trim() == "2")
                {
                    btn8.Enabled = true;
                }
                else if (str[1].Trim() == "3")
                {
                    btn8.Enabled = false;
                }
                else if (str[1].Trim() == "4")
                {
                    btn8.Enabled = false;
                }
                btn7.Enabled = false;
                btn4.Enabled = false;
            }
        }

        /// <summary>
        /// Context-menu entry that clears the selected table through QingTai.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QingTai();
        }

        /// <summary>
        /// Clears the selected table. It acts only when Tag field 5 is not "0" and field 1 trimmed
        /// is "2"; otherwise it returns with no change. Every check-in for the table with
        /// IsSettle=2 is closed out. Its consumption rows are copied into TBEndConsumList and then
        /// deleted. Finally the TBTableList row is reset, even when no such check-ins were found.
        /// </summary>
        private void QingTai()
        {

            string strTableID = "";
            if (lpTable.Controls.Count == 0)
            {
                return;
            }
            string[] str = selectButton.Tag.ToString().Split(',');
            strTableID = selectButton.Name;

            if (str[5] == "0")
            {
                return;
            }
            if (str[1].Trim() == "2")
            {
                // Each returned InputID marks one check-in still open on this table; all of them
                // are settled together.
                strCom = "SELECT InputID FROM TBCheckIn WHERE TableID='" + EscapeSql(strTableID) + "' AND IsSettle=2";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                GPParameter[] sqlParam = new GPParameter[23];
                if (dt.Rows.Count > 0)
                {
                    strCom = "SELECT * FROM TBConsumList WHERE ";
                    string strD = "DELETE FROM TBConsumList WHERE ";
                    // One pass builds an OR-chained SELECT and a matching DELETE over every
                    // InputID. It also marks each check-in IsSettle=1, stamped with the current
                    // user, place, counter and time, and UpState=0.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        strCom += " InputID='" + EscapeSql(dt.Rows[i]["InputID"].ToString()) + "' OR ";
                        strD += " InputID='" + EscapeSql(dt.Rows[i]["InputID"].ToString()) + "' OR ";
                        SqlHelper.ExecuteNonQuery("UPDATE TBCheckIn SET IsSettle=1,EndUserID='" + EscapeSql(ParamInfo.USER_ID)
                                                + "',EndPlaceID='" + EscapeSql(ParamInfo.PLACE_ID) + "',EndCounterID='" + EscapeSql(ParamInfo.COUNTER_ID) + "',EndTime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',UpState=0 WHERE InputID='" + EscapeSql(dt.Rows[i]["InputID"].ToString()) + "'");
                    }
                    // Each clause ends in " OR ", and cutting three characters leaves only a
                    // trailing space. For example, "WHERE  InputID='A' OR " becomes "WHERE
                    // InputID='A' ".
                    strCom = strCom.Substring(0, strCom.Length - 3);
                    strD = strD.Substring(0, strD.Length - 3);
                    // The consumption rows are read before strD deletes them, so the copy below
                    // still has the data.
                    DataTable dtview = SqlHelper.ExecuteTables(strCom);
                    strCom = "SELECT MenuID,SPrice FROM ViewMenuList";
                    // Current menu prices are loaded once and searched in memory for each row,
                    // instead of querying per row.
                    DataTable dtMenu = SqlHelper.ExecuteTables(strCom);

                    for (int i = 0; i < dtview.Rows.Count; i++)
                    {
                        sqlParam = new GPParameter[23];
                        sqlParam[0] = new GPParameter("@InputID", dtview.Rows[i]["InputID"].ToString());
                        sqlParam[1] = new GPParameter("@OrderNo", dtview.Rows[i]["OrderNo"].ToString());
                        sqlParam[2] = new GPParameter("@MenuID", dtview.Rows[i]["MenuID"].ToString());
                        // SPrice takes the menu's current price when the MenuID is found there,
                        // and otherwise falls back to the row's own price. ZPrice always keeps the
                        // row's original SPrice. For example, a row sold at 18 whose menu price is
                        // now 20 is stored with SPrice 20 and ZPrice 18.
                        DataRow[] strSPrice = dtMenu.Select("MenuID='" + dtview.Rows[i]["MenuID"].ToString() + "'");
                        if (strSPrice.Length > 0)
                        {
                            sqlParam[3] = new GPParameter("@SPrice", strSPrice[0]["SPrice"].ToString());
                        }
                        else
                        {
                            sqlParam[3] = new GPParameter("@SPrice", dtview.Rows[i]["SPrice"].ToString());
                        }
                        sqlParam[4] = new GPParameter("@ZPrice", dtview.Rows[i]["SPrice"].ToString());
                        sqlParam[5] = new GPParameter("@CPrice", dtview.Rows[i]["CPrice"].ToString());
                        sqlParam[6] = new GPParameter("@MPrice", dtview.Rows[i]["MPrice"].ToString());
                        sqlParam[7] = new GPParameter("@Rate", dtview.Rows[i]["Rate"].ToString());
                        // BuyTime is normalised through Convert.ToDateTime, so an unparsable value
                        // throws here; nothing in QingTai catches it.
                        sqlParam[8] = new GPParameter("@BuyTime", Convert.ToDateTime(dtview.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        sqlParam[9] = new GPParameter("@BuyFlag", dtview.Rows[i]["BuyFlag"].ToString());
                        sqlParam[10] = new GPParameter("@TargetID", dtview.Rows[i]["TargetID"].ToString());
                        sqlParam[11] = new GPParameter("@BuyType", dtview.Rows[i]["BuyType"].ToString());
                        sqlParam[12] = new GPParameter("@Counts", dtview.Rows[i]["Counts"].ToString());
                        sqlParam[13] = new GPParameter("@CountFlag", dtview.Rows[i]["CountFlag"].ToString());
                        sqlParam[14] = new GPParameter("@InUser", dtview.Rows[i]["InUser"].ToString());
                        sqlParam[15] = new GPParameter("@TerminalID", dtview.Rows[i]["TerminalID"].ToString());
                        sqlParam[16] = new GPParameter("@Memos", dtview.Rows[i]["Memos"].ToString());
                        sqlParam[17] = new GPParameter("@PlaceID", dtview.Rows[i]["PlaceID"].ToString());
                        sqlParam[18] = new GPParameter("@MenuType", dtview.Rows[i]["MenuType"].ToString());
                        sqlParam[19] = new GPParameter("@UnitID", dtview.Rows[i]["UnitID"].ToString());
                        sqlParam[20] = new GPParameter("@ClassID", dtview.Rows[i]["ClassID"].ToString());
                        // Every copied row is stored with SettleType "4".
                        sqlParam[21] = new GPParameter("@SettleType", "4");
                        sqlParam[22] = new GPParameter("@MenuName", dtview.Rows[i]["MenuName"].ToString());
                        // GetInsertTBEndConsumList overwrites strCom, which is why the delete
                        // statement is kept in the separate local strD.
                        SqlHelper.ExecuteNonQuery(GetInsertTBEndConsumList(), sqlParam);
                    }
                    // The delete runs only after all rows have been copied.
                    SqlHelper.ExecuteNonQuery(strD);
                }

                // The reset writes state 1, an empty InputID, Amount and Deposit "0", and the
                // current time as CheckInTime, all through parameters.
                sqlParam = new GPParameter[6];
                sqlParam[0] = new GPParameter("@TableID", strTableID);
                sqlParam[1] = new GPParameter("@TableState", (object)1);
                sqlParam[2] = new GPParameter("@InputID", "");
                sqlParam[3] = new GPParameter("@Amount", "0");
                sqlParam[4] = new GPParameter("@CheckInTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sqlParam[5] = new GPParameter("@Deposit", "0");
                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(strCom, sqlParam);
                GetTableInfo();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Builds the parameterised insert for TBEndConsumList. It lists 23 columns and parameters
        /// in the same order QingTai fills its array, plus UpState written as the literal 0. The
        /// text is assigned to the shared strCom and returned, so any caller's earlier strCom is
        /// lost.
        /// </summary>
        protected string GetInsertTBEndConsumList()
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

        /// <summary>
        /// LOGIN_GUBUM values 2, 3 and 4 open BuyService; every other value opens Register.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                new BuyService().ShowDialog();
            }
            else
            {
                new Register().ShowDialog();
            }
        }

        /// <summary>
        /// Caller-ID callback, registered in beginGetCID. State is forced to 1 on entry. When
        /// called off the UI thread, it re-invokes itself synchronously on the form's thread with
        /// the same arguments. On the UI thread, a number longer than six characters sets state to
        /// 0 and opens a non-modal TakeAway form with that number. For example, "1234567" opens the
        /// form and "12345" does nothing. It returns 0 in every case.
        /// </summary>
        public int GetCID(string TeleNo, string time, string DevID)
        {
            if (state != 1)
            {
                state = 1;
            }
            if (this.InvokeRequired)
            {
                DelegateFunction d = new DelegateFunction(GetCID);
                this.Invoke(d, TeleNo, time, DevID);
            }
            else
            {
                if (state == 1)
                {
                    if (TeleNo.Length > 6)
                    {
                        state = 0;
                        frmTakeAway = new TakeAway(TeleNo);
                        frmTakeAway.Show();
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Key-press callback: stores a label built from the device ID and the key in CIDinfo, and
        /// does nothing else.
        /// </summary>
        private void GetKeyPress(string key, string devid)
        {
            CIDinfo = "线路" + devid + " : " + key;
        }

        /// <summary>
        /// Registers GetKeyPress and GetCID as callbacks with declareJD. The delegates are held in
        /// the form's fields, so they stay referenced after this method returns. A failure in the
        /// first registration is shown as a message but does not stop the second, which sits
        /// outside the try.
        /// </summary>
        private void beginGetCID()
        {
            try
            {
                myOnKeyPress = new TortaVo.Common.Function.declareJD.JDOnKeyPress(GetKeyPress);
                TortaVo.Common.Function.declareJD.dllOnKeyPress(myOnKeyPress);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            myTelReadNo = new TortaVo.Common.Function.declareJD.funcTelReadNo(GetCID);
            TortaVo.Common.Function.declareJD.dllSetReadNo(myTelReadNo);
        }

        /// <summary>
        /// Terminates the current process after the form closes. Any exception is swallowed.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
                Application.ExitThread();
                Environment.Exit(0);
                Application.Exit();
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                return;
            }
        }

        /// <summary>
        /// Handles every left-toolbar button. All twelve are reset to their HoveColor, then the
        /// clicked one is painted dark green and the action is chosen by the sender's Name. Names
        /// not listed do nothing beyond the recolouring.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            yingxiao.BackColor = yingxiao.HoveColor;
            btn2.BackColor = btn2.HoveColor;
            btn3.BackColor = btn3.HoveColor;
            btn4.BackColor = btn4.HoveColor;
            btn5.BackColor = btn5.HoveColor;
            btn6.BackColor = btn6.HoveColor;
            btn7.BackColor = btn7.HoveColor;
            btn8.BackColor = btn8.HoveColor;
            btn9.BackColor = btn9.HoveColor;
            btn10.BackColor = btn10.HoveColor;
            btn11.BackColor = btn11.HoveColor;
            btn12.BackColor = btn12.HoveColor;
            ((Button)sender).BackColor = Color.FromArgb(0, 64, 0);

            // btn2 requires PING_YN other than "0" and LOGIN_GUBUM exactly 3. A LOGIN_GUBUM other
            // than 3 shows a message and then opens Register.
            if (((Button)sender).Name == "btn2")
            {
                if (ParamInfo.PING_YN == "0")
                {
                    MessageBox.Show("因服务器无法连接，无法使用此功能！");
                }
                else if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    MessageBox.Show("因未申请网络认证,不能使用此功能！", "网络认证");
                    new Register().ShowDialog();
                }
                else
                {
                    new Paidui().ShowDialog();
                }
            }
            else if (((Button)sender).Name == "btn3")
            {
                // btn3 opens the touch or non-touch take-away form, depending on ISUSETOUCH, with
                // an empty number.
                if (ParamInfo.ISUSETOUCH == "0")
                {
                    new TakeAway("").Show();
                }
                else
                {
                    new TakeAwayT("").Show();
                }
            }
            else if (((Button)sender).Name == "btn4")
            {
                if (new Booking().ShowDialog().ToString() != "ABC")
                {
                    GetTableInfo();
                }
            }
            else if (((Button)sender).Name == "btn5")
            {
                new Guqing().ShowDialog();
            }
            else if (((Button)sender).Name == "btn6")
            {
                new ConsumListS().ShowDialog();
            }
            else if (((Button)sender).Name == "btn7")
            {
                if (new MergerTable("").ShowDialog().ToString() != "ABC")
                {
                    GetTableInfo();
                }
            }
            else if (((Button)sender).Name == "btn8")
            {
                // btn8 needs a table state of exactly "2", unlike checkout and add-consumption,
                // which also accept "5". Both rejection paths show the same message. An empty
                // board opens the entry panel tagged "4".
                if (lpTable.Controls.Count == 0)
                {
                    pnlTable.Visible = true;
                    txtTable.Tag = "4";
                    txtTable.Text = "";
                    txtTable.Focus();
                }
                else
                {
                    if (selectButton == null)
                    {
                        MessageBox.Show("请选择餐台信息！");

                    }
                    else
                    {
                        strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                        object objTableState = SqlHelper.ExecuteScalar(strCom);
                        if (objTableState is DBNull || objTableState == null)
                        {
                            MessageBox.Show("餐台信息有误！");
                        }
                        else if (objTableState.ToString() != "2")
                        {
                            MessageBox.Show("餐台信息有误！");
                        }
                        else
                            new CookNotice(selectButton.Name).ShowDialog();
                    }
                }
            }
            else if (((Button)sender).Name == "btn9")
            {
                // btn9: after EndWork returns OK, the login dialog is shown. A successful login
                // reloads the board; any other result terminates the process.
                if (new EndWork().ShowDialog() == DialogResult.OK)
                {
                    Form f2 = new Login();
                    f2.ShowInTaskbar = false;
                    if (f2.ShowDialog() == DialogResult.OK)
                    {
                        GetTableInfo();
                    }
                    else
                    {
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                        Application.ExitThread();
                        Environment.Exit(0);
                        Application.Exit();
                    }
                }
            }
            else if (((Button)sender).Name == "btn10")
            {
                // btn10 sends the same raw string to the default printer as F8.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                string strname = pd.PrinterSettings.PrinterName;
                string strS = "";
                strS = strS + (char)27 + "p" + (char)0 + (char)60 + (char)255;
                RawPrinterHelper.SendStringToPrinter(strname, strS);
            }
            else if (((Button)sender).Name == "btn11")
            {
                new PaotuiList().ShowDialog();
            }
            else if (((Button)sender).Name == "btn12")
            {
                // btn12 toggles pnlSystem. When shown, it sits at (68, 60) and is sized from the
                // form. A 1024×768 form gives a 951×680 panel.
                if (pnlSystem.Visible)
                {
                    pnlSystem.Visible = false;
                }
                else
                {
                    pnlSystem.Location = new Point(68, 60);
                    pnlSystem.Width = Width - 73;
                    pnlSystem.Height = Height - 88;
                    pnlSystem.Visible = true;
                }
            }
            else if (((Button)sender).Name == "yingxiao")
            {
                new Yingxiao().ShowDialog();
            }
        }
        private void btnCloseSys_Click(object sender, EventArgs e)
        {
            pnlSystem.Visible = false;
        }

        /// <summary>
        /// Overload taking plain EventArgs. Unlike the other overload, it first refuses with a
        /// message when PING_YN is "0", then chooses BuyService or Register by LOGIN_GUBUM.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, EventArgs e)
        {
            if (ParamInfo.PING_YN == "0")
            {
                MessageBox.Show("因服务器无法连接，无法使用此功能！");
            }
            else if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                new BuyService().ShowDialog();
            }
            else
            {
                new Register().ShowDialog();
            }
        }
        /// <summary>
        /// Top menu bar: all eight buttons get LightSalmon, the clicked one gets LightCoral, and
        /// its name picks the category code passed to SetMenuInfo.
        /// </summary>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            GPButton btn = (GPButton)sender;
            btnT01.BaseColor = Color.LightSalmon;
            btnT02.BaseColor = Color.LightSalmon;
            btnT03.BaseColor = Color.LightSalmon;
            btnT04.BaseColor = Color.LightSalmon;
            btnT05.BaseColor = Color.LightSalmon;
            btnT06.BaseColor = Color.LightSalmon;
            btnT07.BaseColor = Color.LightSalmon;
            btnT08.BaseColor = Color.LightSalmon;
            btn.BaseColor = Color.LightCoral;

            // The codes do not follow button order: btnT01 gives "06", btnT06 gives "01", and
            // btnT08 gives "HP".
            if (((Control)btn).Name == "btnT01")
            {
                SetMenuInfo("06");
            }
            else if (((Control)btn).Name == "btnT02")
            {
                SetMenuInfo("03");
            }
            else if (((Control)btn).Name == "btnT03")
            {
                SetMenuInfo("04");
            }
            else if (((Control)btn).Name == "btnT04")
            {
                SetMenuInfo("02");
            }
            else if (((Control)btn).Name == "btnT05")
            {
                SetMenuInfo("07");
            }
            else if (((Control)btn).Name == "btnT06")
            {
                SetMenuInfo("01");
            }
            else if (((Control)btn).Name == "btnT07")
            {
                SetMenuInfo("08");
            }
            else if (((Control)btn).Name == "btnT08")
            {
                SetMenuInfo("HP");
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, and turns null
        /// into "". For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
