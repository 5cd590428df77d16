/*
 * Manages the main table screen: handlers read a table's state from the local database, run the
 * matching dialog sequence through SelectTable (check-in, add items, checkout, state change), and
 * then reload the view with GetTableInfo. Heartbeat builds one delimited string from table state,
 * up to ten unsent rows from each of three record tables, and stock counts. It posts that string
 * to a remote endpoint and flags those rows as sent only when the reply is empty. The strCom field
 * holds each handler's SQL text. The selectButton field is set by contextMenuStrip1_Opening and
 * read by the menu and add handlers, and the Tag of txtTable tells txtTable_KeyPress which action
 * to run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using TortaVo.Common.Function;
using TortaVo.GPSkin.Forms;
namespace TortaVo.OBRILIO
{
    public partial class Main : SkinForm
    {
        /// <summary>
        /// Builds the upload payload as SHOP_ID§tables§checkins§consumption§endconsumption§stock§.
        /// Fields are joined with ↑ and each row ends with ↓. For example, a table row
        /// T1,2,I9,B3,50,time,U1 becomes "T1↑2↑I9↑B3↑50↑time↑U1↓". An empty section still leaves
        /// its § separator, so the receiver can always split the payload into the same number of
        /// parts.
        /// </summary>
        private void Heartbeat()
        {
            // str1 collects the payload. str2 collects the UPDATE statements that flag the
            // uploaded rows as sent. str3 holds each SELECT in turn.
            string str1 = ""; string str2 = ""; string str3 = "";
            // Every table is sent on every call, whatever its state, so the receiver always gets
            // the full table snapshot and not only the changes.
            str3 = "select TableID,TableState,InputID,BookingID,Amount,CheckInTime,UserID from TBTableList";
            DataTable d1 = SqlHelper.ExecuteTables(str3);
            for (int i = 0; i < d1.Rows.Count; i++)
            {
                str1 += d1.Rows[i]["TableID"].ToString() + "↑";
                str1 += d1.Rows[i]["TableState"].ToString() + "↑";
                str1 += d1.Rows[i]["InputID"].ToString() + "↑";
                str1 += d1.Rows[i]["BookingID"].ToString() + "↑";
                str1 += d1.Rows[i]["Amount"].ToString() + "↑";
                str1 += d1.Rows[i]["CheckInTime"].ToString() + "↑";
                str1 += d1.Rows[i]["UserID"].ToString() + "↓";
            }
            str1 += "§";
            // UpState=0 marks rows not yet confirmed by the server. At most ten rows go per call,
            // and any backlog drains over later calls.
            str3 = "select * from TBCheckIn where UpState=0 limit 0,10";
            d1 = SqlHelper.ExecuteTables(str3);
            for (int i = 0; i < d1.Rows.Count; i++)
            {
                // All columns are written in the order the SELECT * returns them, so the receiver
                // depends on the column order of TBCheckIn. Only the last column ends with ↓
                // instead of ↑.
                for (int j = 0; j < d1.Columns.Count; j++)
                {
                    if (j == d1.Columns.Count - 1)
                        str1 += d1.Rows[i][j].ToString() + "↓";
                    else
                        str1 += d1.Rows[i][j].ToString() + "↑";
                }
                // Each row's flagging UPDATE is queued now but runs only after a successful
                // upload. This keeps a failed post from losing rows.
                str2 += "update TBCheckIn set UpState=1 where InputID='" + EscapeSql(d1.Rows[i]["InputID"].ToString()) + "';";
            }
            str1 += "§";
            str3 = "select * from TBConsumList where UpState=0 limit 0,10";
            d1 = SqlHelper.ExecuteTables(str3);
            for (int i = 0; i < d1.Rows.Count; i++)
            {
                for (int j = 0; j < d1.Columns.Count; j++)
                {
                    if (j == d1.Columns.Count - 1)
                        str1 += d1.Rows[i][j].ToString() + "↓";
                    else
                        str1 += d1.Rows[i][j].ToString() + "↑";
                }
                // Consumption rows are keyed by InputID plus OrderNo, so the UPDATE flags only the
                // exact line that was sent.
                str2 += "update TBConsumList set UpState=1 where InputID='" + EscapeSql(d1.Rows[i]["InputID"].ToString()) + "' and OrderNo='" + EscapeSql(d1.Rows[i]["OrderNo"].ToString()) + "';";
            }
            str1 += "§";
            str3 = "select * from TBEndConsumList where UpState=0 limit 0,10";
            d1 = SqlHelper.ExecuteTables(str3);
            for (int i = 0; i < d1.Rows.Count; i++)
            {
                for (int j = 0; j < d1.Columns.Count; j++)
                {
                    if (j == d1.Columns.Count - 1)
                        str1 += d1.Rows[i][j].ToString() + "↓";
                    else
                        str1 += d1.Rows[i][j].ToString() + "↑";
                }
                str2 += "update TBEndConsumList set UpState=1 where InputID='" + EscapeSql(d1.Rows[i]["InputID"].ToString()) + "' and OrderNo='" + EscapeSql(d1.Rows[i]["OrderNo"].ToString()) + "';";
            }
            str1 += "§";
            // Only specs whose menu item has IsStock=1 are sent, as MenuID↑SpeckID↑Stock↓ triples.
            str3 = "select MenuID,SpeckID,Stock from TBMenuSpeck where MenuID in (select MenuID from TBMenuList where IsStock=1)";
            d1 = SqlHelper.ExecuteTables(str3);
            for (int i = 0; i < d1.Rows.Count; i++)
            {
                str1 += d1.Rows[i]["MenuID"].ToString() + "↑";
                str1 += d1.Rows[i]["SpeckID"].ToString() + "↑";
                str1 += d1.Rows[i]["Stock"].ToString() + "↓";
            }
            // The shop ID is added in front and a final § is added at the end. The payload ends
            // with two § marks when the stock section is empty.
            str1 = (ParamInfo.SHOP_ID + "§" + str1 + "§");
            System.Net.WebClient n1 = new System.Net.WebClient();
            // UploadValues sends the collection form-encoded under the single field yingye_data.
            n1.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            System.Collections.Specialized.NameValueCollection l = new System.Collections.Specialized.NameValueCollection();
            l.Add("yingye_data", str1);
            try
            {
                // The URL is built as ParamInfo.HTTPS + the MSW_IP app setting + a fixed path. If
                // MSW_IP is missing, Get returns null and ToString throws, and the catch below
                // logs that error.
                byte[] d2 = n1.UploadValues(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/UploadConsumData/0", "POST", l);
                string str4 = System.Text.Encoding.UTF8.GetString(d2);
                // An empty reply body counts as success, and only then are the queued UPDATEs run
                // as one string. Any other reply is logged, and the rows keep UpState=0 so the
                // next call sends them again.
                if (str4 == "") { if (str2 != "") { SqlHelper.ExecuteNonQuery(str2); } }
                else { LogHelper1.WriteLine(str4); }
            }
            catch (Exception ex) { LogHelper1.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Collapses the left panel of scMain. Focus goes to txtKey2 when pnlShow is visible and to
        /// txtKey1 otherwise, the same rule the other panel handlers use.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            scMain.Panel1Collapsed = true;
            if (pnlShow.Visible) { txtKey2.Focus(); } else { txtKey1.Focus(); }
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            scMain.Panel1Collapsed = false;
            if (pnlShow.Visible) { txtKey2.Focus(); } else { txtKey1.Focus(); }
        }
        /// <summary>
        /// pnlShow and the right panel of scMain act as a pair: clicking pnlShow hides it, shows
        /// Panel2 again, and moves focus to txtKey1.
        /// </summary>
        private void pnlShow_Click(object sender, EventArgs e)
        {
            pnlShow.Visible = false; scMain.Panel2Collapsed = false;
            txtKey1.Focus();
        }

        private void pnlHide_Click(object sender, EventArgs e)
        {
            // Ends with Panel2 collapsed and pnlShow visible, the reverse of pnlShow_Click.
            scMain.Panel2Collapsed = false;
            scMain.Panel2Collapsed = true; pnlShow.Visible = true;
            txtKey2.Focus();
        }
        /// <summary>
        /// A double-click acts on the list item under the cursor.
        /// </summary>
        private void lvTable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // GetItemAt returns null when the double-click lands on empty space, so nothing
                // opens. The item's Name is used as the table ID.
                ListViewItem item = lvTable.GetItemAt(e.X, e.Y);
                if (item == null) { return; }
                SelectTable(item.Name);
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }

        /// <summary>
        /// Runs the whole dialog chain for one table, chosen by TableState and by the OpenType of
        /// its table type. A state of 4 opens SetState. When OpenType is 0, state 1 means check in
        /// then add items, states 2 and 5 mean add items, and state 3 goes through the CheckInB
        /// dialog first. Any other OpenType opens AddConsumB. Other states do nothing. When
        /// ISUSETOUCH is "0" the plain forms are used, otherwise the T variants.
        /// </summary>
        private void SelectTable(string tableID)
        {
            try
            {
                // The inner SELECT looks up OpenType through the table's TableType. An unknown
                // TableID returns no row, and the method simply returns.
                strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,TableState " +
                    "FROM TBTableList WHERE TableID='" + EscapeSql(tableID) + "'";
                DataTable tableData = SqlHelper.ExecuteTables(strCom);
                if (tableData.Rows.Count == 0) { return; }
                if (tableData.Rows[0]["TableState"].ToString().Trim() == "4")
                {
                    SetState setState = new SetState(tableID);
                    // The view is reloaded unless the dialog returns No.
                    if (setState.ShowDialog() != DialogResult.No) { GetTableInfo(); }
                }
                else
                {
                    // frm starts as a throwaway Form, so each branch below can assign the dialog
                    // it needs.
                    DialogResult dlgResult; Form frm = new Form();
                    if (tableData.Rows[0]["OpenType"].ToString().Trim() == "0")
                    {
                        if (tableData.Rows[0]["TableState"].ToString().Trim() == "1")
                        {
                            // Check-in is opened with "1" as its second argument. A No result only
                            // reloads the view, while OK goes on to add items with "0".
                            if (ParamInfo.ISUSETOUCH == "0")
                                dlgResult = new TortaVo.OBRILIO.CheckInS(tableID, "1").ShowDialog();
                            else
                                dlgResult = new TortaVo.OBRILIO.CheckInST(tableID, "1").ShowDialog();
                            if (dlgResult == DialogResult.No) { GetTableInfo(); }
                            else if (dlgResult == DialogResult.OK)
                            {
                                if (ParamInfo.ISUSETOUCH == "0")
                                    frm = new TortaVo.OBRILIO.AddConsumS(tableID, "0");
                                else
                                    frm = new TortaVo.OBRILIO.AddConsumST(tableID, "0");
                                // When the add-items dialog returns No, the checkout form opens
                                // next. It is stored in ParamInfo.FRM_CHECKOUT and given a Name,
                                // so other code can find it while it is open. Any other result
                                // just reloads the view.
                                if (frm.ShowDialog() == DialogResult.No)
                                {
                                    if (ParamInfo.ISUSETOUCH == "0")
                                    { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutS(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutS"; }
                                    else
                                    { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutST(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutST"; }
                                    if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                                    { GetTableInfo(); }
                                }
                                else { GetTableInfo(); }
                            }
                        }
                        else if (tableData.Rows[0]["TableState"].ToString().Trim() == "2" ||
                            tableData.Rows[0]["TableState"].ToString().Trim() == "5")
                        {
                            // A table already in use (state 2 or 5) skips check-in and goes
                            // straight to adding items, with "1" as the second argument.
                            if (ParamInfo.ISUSETOUCH == "0")
                                frm = new TortaVo.OBRILIO.AddConsumS(tableID, "1");
                            else
                                frm = new TortaVo.OBRILIO.AddConsumST(tableID, "1");
                            if (frm.ShowDialog() == DialogResult.No)
                            {
                                if (ParamInfo.ISUSETOUCH == "0")
                                { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutS(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutS"; }
                                else
                                { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutST(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutST"; }
                                if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                                { GetTableInfo(); }
                            }
                            else { GetTableInfo(); }
                        }
                        else if (tableData.Rows[0]["TableState"].ToString().Trim() == "3")
                        {
                            // State 3 runs CheckInB first. OK continues like an in-use table, with
                            // AddConsum "1". No falls back to the normal check-in path with
                            // AddConsum "0". Any other result only reloads the view.
                            if (ParamInfo.ISUSETOUCH == "0")
                                dlgResult = new TortaVo.OBRILIO.CheckInB(tableID).ShowDialog();
                            else
                                dlgResult = new TortaVo.OBRILIO.CheckInBT(tableID).ShowDialog();
                            if (dlgResult == DialogResult.OK)
                            {
                                if (ParamInfo.ISUSETOUCH == "0")
                                    frm = new TortaVo.OBRILIO.AddConsumS(tableID, "1");
                                else
                                    frm = new TortaVo.OBRILIO.AddConsumST(tableID, "1");
                                if (frm.ShowDialog() == DialogResult.No)
                                {
                                    if (ParamInfo.ISUSETOUCH == "0")
                                    { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutS(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutS"; }
                                    else
                                    { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutST(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutST"; }
                                    if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                                    { GetTableInfo(); }
                                }
                                else { GetTableInfo(); }
                            }
                            else if (dlgResult == DialogResult.No)
                            {
                                if (ParamInfo.ISUSETOUCH == "0")
                                    dlgResult = new TortaVo.OBRILIO.CheckInS(tableID, "1").ShowDialog();
                                else
                                    dlgResult = new TortaVo.OBRILIO.CheckInST(tableID, "1").ShowDialog();
                                // In this fallback, a No or Cancel from the check-in dialog leaves
                                // without reloading the view. Only OK goes on to add items.
                                if (dlgResult != DialogResult.No)
                                {
                                    if (dlgResult == DialogResult.OK)
                                    {
                                        if (ParamInfo.ISUSETOUCH == "0")
                                            frm = new TortaVo.OBRILIO.AddConsumS(tableID, "0");
                                        else
                                            frm = new TortaVo.OBRILIO.AddConsumST(tableID, "0");
                                        if (frm.ShowDialog() == DialogResult.No)
                                        {
                                            if (ParamInfo.ISUSETOUCH == "0")
                                            { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutS(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutS"; }
                                            else
                                            { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutST(tableID); ParamInfo.FRM_CHECKOUT.Name = "CheckOutST"; }
                                            if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                                            { GetTableInfo(); }
                                        }
                                        else { GetTableInfo(); }
                                    }
                                }
                            }
                            else { GetTableInfo(); }
                        }
                    }
                    else
                    {
                        // This dialog is stored in FRM_CHECKOUT like the checkout forms. Both
                        // outcomes reload the view.
                        if (ParamInfo.ISUSETOUCH == "0")
                        { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.AddConsumB(tableID); ParamInfo.FRM_CHECKOUT.Name = "AddConsumB"; }
                        else
                        { ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.AddConsumBT(tableID); ParamInfo.FRM_CHECKOUT.Name = "AddConsumBT"; }
                        if (ParamInfo.FRM_CHECKOUT.ShowDialog() == DialogResult.No) { GetTableInfo(); }
                        else { GetTableInfo(); }
                    }
                }
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }

        /// <summary>
        /// Builds an empty grid source whose column names match the aliases of the consumption
        /// queries in lvTable_SelectedIndexChanged. The grid therefore keeps the same headers when
        /// a table has no items to show.
        /// </summary>
        private DataTable EmptyTable()
        {
            DataTable empDataTable = new DataTable();
            DataColumn dataCol = new DataColumn("GoodsName");
            empDataTable.Columns.Add(dataCol);
            dataCol = new DataColumn("SPrice");
            empDataTable.Columns.Add(dataCol);
            dataCol = new DataColumn("Counts");
            empDataTable.Columns.Add(dataCol);
            dataCol = new DataColumn("Amount");
            empDataTable.Columns.Add(dataCol);
            dataCol = new DataColumn("BuyFlag");
            empDataTable.Columns.Add(dataCol);
            dataCol = new DataColumn("BuyTime");
            empDataTable.Columns.Add(dataCol);
            dataCol = new DataColumn("InUser");
            empDataTable.Columns.Add(dataCol);
            dataCol = new DataColumn("Memos");
            empDataTable.Columns.Add(dataCol);
            return empDataTable;
        }

        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            try
            {
                // With no table selected, the typed-entry panel opens instead. Tag "1" tells
                // txtTable_KeyPress to run check-in on Enter.
                if (lvTable.SelectedItems.Count == 0) { pnlTable.Visible = true; txtTable.Tag = "1"; txtTable.Text = ""; txtTable.Focus(); return; }
                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(lvTable.SelectedItems[0].Name) + "'";
                object tableState = SqlHelper.ExecuteScalar(strCom);
                // A missing row gives null and a NULL column gives DBNull. Both are rejected
                // before ToString is called.
                if (tableState is System.DBNull || tableState == null)
                { MessageBox.Show("餐台信息有误！"); return; }
                // Only a table in state 1 may be checked in. SelectTable then takes the state-1
                // branch.
                if (tableState.ToString() != "1") { MessageBox.Show("只能对待用中的餐台进行开台！"); return; }
                SelectTable(lvTable.SelectedItems[0].Name);
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }

        /// <summary>
        /// Leaving the typed-entry box hides its panel. The three click handlers below do the same
        /// when the user clicks elsewhere.
        /// </summary>
        private void txtTable_Leave(object sender, EventArgs e)
        {
            pnlTable.Visible = false;
            if (pnlShow.Visible) { txtKey2.Focus(); } else { txtKey1.Focus(); }
        }

        private void toolStrip1_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTable.Visible = false;
            if (pnlShow.Visible) { txtKey2.Focus(); } else { txtKey1.Focus(); }
        }

        private void tsArea_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTable.Visible = false;
            if (pnlShow.Visible) { txtKey2.Focus(); } else { txtKey1.Focus(); }
        }

        private void lbCapion1_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTable.Visible = false;
            if (pnlShow.Visible) { txtKey2.Focus(); } else { txtKey1.Focus(); }
        }

        /// <summary>
        /// Sets which of the nine menu items are visible from the button's comma-separated Tag.
        /// Field 1 is the table state, field 4 is the InputID and field 5 is a flag that switches
        /// between two item sets. Tag must have at least six fields. A state that no branch handles
        /// keeps the visibility from the previous opening.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Records the right-clicked button in selectButton. The add, state, change and merge
            // handlers all act on this button's Name.
            selectButton = contextMenuStrip1.SourceControl as Button;
            // The menu is cancelled when lpTable holds no buttons, so selectButton is then not
            // used.
            if (lpTable.Controls.Count == 0) { e.Cancel = true; return; }
            string[] tag = selectButton.Tag.ToString().Split(new char[] { ',' });
            if (tag[5] == "0")
            {
                // This check is separate from the chain below, which has no branch for "4". In
                // state 4 only item 5 is shown.
                if (tag[1] == "4")
                {
                    contextMenuStrip1.Items[0].Visible = false;
                    contextMenuStrip1.Items[1].Visible = false;
                    contextMenuStrip1.Items[2].Visible = false;
                    contextMenuStrip1.Items[3].Visible = false;
                    contextMenuStrip1.Items[4].Visible = false;
                    contextMenuStrip1.Items[5].Visible = true;
                    contextMenuStrip1.Items[6].Visible = false;
                    contextMenuStrip1.Items[7].Visible = false;
                    contextMenuStrip1.Items[8].Visible = false;
                }
                if (tag[1] == "1")
                {
                    contextMenuStrip1.Items[0].Visible = false;
                    contextMenuStrip1.Items[1].Visible = true;
                    contextMenuStrip1.Items[2].Visible = false;
                    contextMenuStrip1.Items[3].Visible = false;
                    contextMenuStrip1.Items[4].Visible = false;
                    contextMenuStrip1.Items[5].Visible = true;
                    contextMenuStrip1.Items[6].Visible = false;
                    contextMenuStrip1.Items[7].Visible = false;
                    contextMenuStrip1.Items[8].Visible = false;
                }
                else if (tag[1] == "2")
                {
                    // Items 0 and 8 are exclusive. Item 0 shows when the check-in (InputID in
                    // field 4) already has rows in TBConsumList, and item 8 shows when it has
                    // none.
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBConsumList where inputId='" + EscapeSql(tag[4]) + "'")) > 0)
                    { contextMenuStrip1.Items[8].Visible = false; contextMenuStrip1.Items[0].Visible = true; }
                    else
                    { contextMenuStrip1.Items[8].Visible = true; contextMenuStrip1.Items[0].Visible = false; }
                    contextMenuStrip1.Items[1].Visible = false;
                    contextMenuStrip1.Items[2].Visible = true;
                    contextMenuStrip1.Items[3].Visible = true;
                    contextMenuStrip1.Items[4].Visible = true;
                    contextMenuStrip1.Items[5].Visible = false;
                    contextMenuStrip1.Items[6].Visible = false;
                    contextMenuStrip1.Items[7].Visible = true;
                }
                else if (tag[1] == "3")
                {
                    contextMenuStrip1.Items[0].Visible = false;
                    contextMenuStrip1.Items[1].Visible = true;
                    contextMenuStrip1.Items[2].Visible = false;
                    contextMenuStrip1.Items[3].Visible = false;
                    contextMenuStrip1.Items[4].Visible = false;
                    contextMenuStrip1.Items[5].Visible = false;
                    contextMenuStrip1.Items[6].Visible = false;
                    contextMenuStrip1.Items[7].Visible = false;
                    contextMenuStrip1.Items[8].Visible = false;
                }
                else if (tag[1] == "5")
                {
                    // State 5 uses the same item 0 or 8 choice as state 2, but shows only item 2
                    // among items 1 to 7.
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBConsumList where inputId='" + EscapeSql(tag[4]) + "'")) > 0)
                    { contextMenuStrip1.Items[8].Visible = false; contextMenuStrip1.Items[0].Visible = true; }
                    else
                    { contextMenuStrip1.Items[8].Visible = true; contextMenuStrip1.Items[0].Visible = false; }
                    contextMenuStrip1.Items[1].Visible = false;
                    contextMenuStrip1.Items[2].Visible = true;
                    contextMenuStrip1.Items[3].Visible = false;
                    contextMenuStrip1.Items[4].Visible = false;
                    contextMenuStrip1.Items[5].Visible = false;
                    contextMenuStrip1.Items[6].Visible = false;
                    contextMenuStrip1.Items[7].Visible = false;
                }
            }
            else
            {
                // With field 5 not "0", state 4 shows only item 5, state 1 shows nothing, and
                // state 2 shows items 2, 3 and 6. States 3 and 5 are not handled here.
                if (tag[1] == "4")
                {
                    contextMenuStrip1.Items[0].Visible = false;
                    contextMenuStrip1.Items[1].Visible = false;
                    contextMenuStrip1.Items[2].Visible = false;
                    contextMenuStrip1.Items[3].Visible = false;
                    contextMenuStrip1.Items[4].Visible = false;
                    contextMenuStrip1.Items[5].Visible = true;
                    contextMenuStrip1.Items[6].Visible = false;
                    contextMenuStrip1.Items[7].Visible = false;
                    contextMenuStrip1.Items[8].Visible = false;
                }
                if (tag[1] == "1")
                {
                    contextMenuStrip1.Items[0].Visible = false;
                    contextMenuStrip1.Items[1].Visible = false;
                    contextMenuStrip1.Items[2].Visible = false;
                    contextMenuStrip1.Items[3].Visible = false;
                    contextMenuStrip1.Items[4].Visible = false;
                    contextMenuStrip1.Items[5].Visible = false;
                    contextMenuStrip1.Items[6].Visible = false;
                    contextMenuStrip1.Items[7].Visible = false;
                    contextMenuStrip1.Items[8].Visible = false;
                }
                if (tag[1] == "2")
                {
                    contextMenuStrip1.Items[0].Visible = false;
                    contextMenuStrip1.Items[1].Visible = false;
                    contextMenuStrip1.Items[2].Visible = true;
                    contextMenuStrip1.Items[3].Visible = true;
                    contextMenuStrip1.Items[4].Visible = false;
                    contextMenuStrip1.Items[5].Visible = false;
                    contextMenuStrip1.Items[6].Visible = true;
                    contextMenuStrip1.Items[7].Visible = false;
                    contextMenuStrip1.Items[8].Visible = false;
                }
            }
        }

        /// <summary>
        /// Fills the item grid for the selected list item. The grid is reset to the empty schema
        /// first, so a table that is not in use (state other than 2 or 5) shows no leftover rows.
        /// </summary>
        private void lvTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvTable.SelectedItems.Count == 0) { return; }
                dgvList.DataSource = EmptyTable();
                // The item Tag has the same comma layout as the button Tag. Field 3 is the table
                // type ID, which goes into the SQL without quotes.
                string[] tableTag = lvTable.SelectedItems[0].Tag.ToString().Split(new char[] { ',' });
                // LANGUAGE_FLAG is added to the end of column names such as ItemText and UserName,
                // so the query reads the column for the current language.
                strCom = "SELECT BaseConsume,Service,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                    " FROM TBComboList WHERE ListName='OpenType' AND ItemValue=OpenType) OpenType " +
                    "FROM TBTableType WHERE TypeID=" + tableTag[3];
                DataTable tableType = SqlHelper.ExecuteTables(strCom);
                // The table-type row is used only as an existence check. Its values are not read.
                if (tableType.Rows.Count > 0)
                {
                    // The text before '[' becomes the table ID. For example "A01 [4 seats]" gives
                    // "A01", and text with no '[' is only trimmed.
                    if (lvTable.SelectedItems[0].Text.IndexOf('[') > -1)
                        txtKey1.Text = lvTable.SelectedItems[0].Text.Substring(0, lvTable.SelectedItems[0].Text.IndexOf('[')).Trim();
                    else
                        txtKey1.Text = lvTable.SelectedItems[0].Text.Trim();
                    if (tableTag[1] == "2" || tableTag[1] == "5")
                    {
                        if (tableTag[5] == "0")
                        {
                            // Amount is worked out as SPrice*Counts*CountFlag. For example, 12.5 ×
                            // 2 × 1 gives 25, and a CountFlag of 0 gives 0. BuyFlag shows the
                            // label for its first character only.
                            strCom = "SELECT  MenuName GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"
                                + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND "
                                + "ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,BuyTime,"
                                + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,"
                                + "Memos FROM TBConsumList WHERE InputID='" + EscapeSql(tableTag[4]) + "'";
                            dgvList.DataSource = SqlHelper.ExecuteTables(strCom);
                        }
                        else
                        {
                            strCom = "SELECT  MenuName GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"
                                + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND "
                                + "ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,BuyTime,"
                                + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,"
                                + "Memos FROM TBConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn WHERE TableID='" + EscapeSql(txtKey1.Text) + "' "
                                + "AND IsSettle<>1)";
                            dgvList.DataSource = SqlHelper.ExecuteTables(strCom);
                        }
                    }
                }
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // With no table buttons, the typed-entry panel opens with Tag "2", which means add
                // items.
                if (lpTable.Controls.Count == 0)
                { pnlTable.Visible = true; txtTable.Tag = "2"; txtTable.Text = ""; txtTable.Focus(); return; }
                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(selectButton.Name) + "'";
                object tableState = SqlHelper.ExecuteScalar(strCom);
                if (tableState is System.DBNull || tableState == null)
                { MessageBox.Show("餐台信息有误！"); return; }
                // Adding items is allowed only for states 2 and 5, which SelectTable routes to the
                // add-items dialog.
                if (tableState.ToString() != "2" && tableState.ToString() != "5")
                { MessageBox.Show("只能对使用中的餐台进行增加消费！"); return; }
                SelectTable(selectButton.Name);
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }
        /// <summary>
        /// Reuses an open form named WaimaiList by activating it and restoring it from minimized. A
        /// new modal WaimaiList opens only when none is found.
        /// </summary>
        private void showDingcan()
        {
            bool blnExists = false;
            WaimaiList wl = new WaimaiList(); 
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "WaimaiList") { blnExists = true; wl = f as WaimaiList; f.Activate(); f.WindowState = FormWindowState.Normal; break; }
            }
            if (!blnExists)
            { wl = new WaimaiList(); wl.ShowDialog(); }
        }

        private void 状态设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0) { return; }
                // ShowDialog returns a DialogResult, and none of its names matches the compared
                // text. So the view is reloaded whenever the dialog closes. The next two handlers
                // follow the same pattern.
                if (new SetState(selectButton.Name).ShowDialog().ToString() != "ABC")
                { GetTableInfo(); }
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }

        private void 餐台更换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0) { return; }
                if (new ChangeTable(selectButton.Name).ShowDialog().ToString() != "ABC")
                { GetTableInfo(); }
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }

        private void 合并账单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lpTable.Controls.Count == 0) { return; }
                if (new MergerTable(selectButton.Name).ShowDialog().ToString() != "ABC")
                { GetTableInfo(); }
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
        }

        private void txtTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') acts, and blank input is ignored. The panel is hidden only after
            // an action runs, so an error message leaves it open for a new entry.
            if (e.KeyChar == '\r')
            {
                if (txtTable.Text.Trim() == "") { return; }
                object tableState = null;
                // Tag "1" runs the same state-1 check as btnCheckIn_Click before calling
                // SelectTable.
                if (txtTable.Tag.ToString() == "1")  //开台
                {
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(txtTable.Text.Trim()) + "'";
                    tableState = SqlHelper.ExecuteScalar(strCom);
                    if (tableState is System.DBNull || tableState == null)
                    { MessageBox.Show("餐台信息有误！"); return; }
                    if (tableState.ToString() != "1") { MessageBox.Show("只能对待用中的餐台进行开台！"); return; }
                    SelectTable(txtTable.Text.Trim());
                    pnlTable.Visible = false;
                }
                else if (txtTable.Tag.ToString() == "2")   //增加消费
                {
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(txtTable.Text.Trim()) + "'";
                    tableState = SqlHelper.ExecuteScalar(strCom);
                    if (tableState is System.DBNull || tableState == null)
                    { MessageBox.Show("餐台信息有误！"); return; }
                    if (tableState.ToString() != "2" && tableState.ToString() != "5")
                    { MessageBox.Show("只能对使用中的餐台进行增加消费！"); return; }
                    SelectTable(txtTable.Text.Trim());
                    pnlTable.Visible = false;
                }
                else if (txtTable.Tag.ToString() == "3")  //结账
                {
                    // Tag "3" opens CheckOutS directly, whatever the ISUSETOUCH setting. It runs
                    // only for tables in state 2 or 5.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(txtTable.Text.Trim()) + "'";
                    tableState = SqlHelper.ExecuteScalar(strCom);
                    if (tableState is System.DBNull || tableState == null)
                    { MessageBox.Show("餐台信息有误！"); return; }
                    if (tableState.ToString() != "2" && tableState.ToString() != "5")
                    { MessageBox.Show("只能对使用中的餐台进行顾客结账！"); return; }
                    ParamInfo.FRM_CHECKOUT = new TortaVo.OBRILIO.CheckOutS(txtTable.Text.Trim());
                    ParamInfo.FRM_CHECKOUT.Name = "CheckOutS";
                    if (ParamInfo.FRM_CHECKOUT.ShowDialog() != DialogResult.No)
                    { GetTableInfo(); }
                    pnlTable.Visible = false;
                }
                else if (txtTable.Tag.ToString() == "4")   //召唤厨师
                {
                    // Tag "4" opens CookNotice only for a table in state 2. State 5 is rejected
                    // here, unlike in the add and checkout paths.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + EscapeSql(txtTable.Text.Trim()) + "'";
                    tableState = SqlHelper.ExecuteScalar(strCom);
                    if (tableState is System.DBNull || tableState == null)
                    { MessageBox.Show("餐台信息有误！"); return; }
                    if (tableState.ToString() != "2") { MessageBox.Show("餐台信息有误！"); return; }
                    new CookNotice(txtTable.Text.Trim()).ShowDialog();
                    pnlTable.Visible = false;
                }
            }
        }

    }
}
