/*
 * Adds ordered dishes to an in-memory consumption table, dtConsum, which is bound to the gvConsum
 * grid, and handles the popups and menus around it. An item is picked either from the gvList grid
 * on the first tab or from a leaf of the tvClass tree, whose node Tag holds the item's fields
 * joined by '|'. AddConsum checks the sold-out and stock flags, builds a row and inserts it at the
 * top of the table, taking the quantity from the pnlNum popup when it is open and from txtNum
 * otherwise. A context menu on gvConsum deletes, gifts, annotates or marks rows as takeaway, and
 * row colours are then recomputed from BuyFlag. Grid rows and table rows are treated as sharing
 * the same index throughout, so sorting is switched off on every bind.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    public partial class AddConsumB : BaseForm
    {
        /// <summary>
        /// Builds one order row from the current selection and inserts it as the first row of
        /// dtConsum. Any exception, such as a missing selection or a non-numeric quantity, is
        /// rethrown to the caller; txtNumP_KeyPress catches it and shows the message.
        /// </summary>
        private void AddConsum()
        {
            try
            {
                // SHOW_FLAG acts as a one-shot: the table is created and bound to the grid once,
                // then the flag is cleared so later calls append to the same table.
                if (SHOW_FLAG == 1)
                {
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                    SHOW_FLAG = 0;
                }

                DataRow rDR;

                // Tab 0 reads the item from the selected row of gvList, and any other tab reads it
                // from the '|'-separated Tag of the selected tree node. Both branches fill the
                // same columns. With no selected gvList row, SelectedRows[0] throws.
                if (tabMenu.SelectedIndex == 0)
                {
                    // IsGuqing0 equal to "0" marks the item as sold out, and the sale is refused
                    // with a message before any row is created.
                    if (gvList.SelectedRows[0].Cells["IsGuqing0"].Value.ToString() == "0")
                    {
                        this.ShowMsg("因此产品已沽清，暂停销售！");
                        return;
                    }

                    // Only items with stock tracking on (IsStock0 "1") and a stock of zero or less
                    // ask for confirmation, and answering No abandons the add. Items without
                    // tracking skip this check whatever their stock.
                    if (gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString() == "1" && Convert.ToDecimal(gvList.SelectedRows[0].Cells["Stock0"].Value.ToString()) <= 0)
                    {
                        if (MessageBox.Show("库存不足，是否要进行销售？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    rDR = dtConsum.NewRow();
                    rDR["States"] = "已点";
                    rDR["MenuID"] = gvList.SelectedRows[0].Cells["MenuID0"].Value.ToString();
                    rDR["MenuName"] = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    rDR["SPrice"] = gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString();

                    // pnlNum is visible only after a double-click opened the quantity popup, so
                    // its field takes priority; otherwise the inline txtNum quantity is used.
                    if (pnlNum.Visible)
                    {
                        rDR["Counts"] = this.txtNumP.Text;
                    }
                    else
                    {
                        rDR["Counts"] = this.txtNum.Text;
                    }

                    // The line total is unit price times quantity, e.g. SPrice "12.5" and Counts
                    // "2" give 25.0. An empty or non-numeric Counts makes Convert.ToDecimal throw
                    // here.
                    rDR["Price"] = Convert.ToDecimal(Convert.ToDecimal(rDR["SPrice"]) * Convert.ToDecimal(rDR["Counts"]));
                    // BuyFlag "1" marks an ordinary order, and the recolouring loop in
                    // cMenu_ItemClicked paints it black.
                    rDR["BuyFlag"] = "1";
                    rDR["BuyFlagName"] = "点单";
                    rDR["UnitName"] = gvList.SelectedRows[0].Cells["UnitName0"].Value.ToString();
                    rDR["ClassName"] = gvList.SelectedRows[0].Cells["ClassName0"].Value.ToString();
                    rDR["InDate"] = gf.GetServerTime();
                    rDR["InUser"] = ParamInfo.USER_NAME;
                    rDR["UnitID"] = gvList.SelectedRows[0].Cells["UnitID0"].Value.ToString();
                    rDR["ClassID"] = gvList.SelectedRows[0].Cells["ClassID0"].Value.ToString();
                    rDR["CPrice"] = gvList.SelectedRows[0].Cells["CPrice0"].Value.ToString();
                    rDR["MPrice"] = gvList.SelectedRows[0].Cells["MPrice0"].Value.ToString();
                    rDR["Rate"] = gvList.SelectedRows[0].Cells["Rate0"].Value.ToString();

                    // An item listed for several places, e.g. PlaceID0 "3,5", splits into two
                    // parts and takes the current ParamInfo.PLACE_ID. A single value such as "3"
                    // is kept as is, and an empty value splits into one empty part and is stored
                    // empty.
                    string[] tmp_PlaceID = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString().Split(',');
                    if (tmp_PlaceID.Length > 1)
                    {
                        rDR["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        rDR["PlaceID"] = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString();
                    }

                    // InFlag "1" is the condition cMenu_ItemClicked checks before it will delete,
                    // gift, annotate or mark a row, so rows added here stay editable.
                    rDR["InFlag"] = "1";
                    rDR["Memos"] = "";
                    rDR["TargetID"] = "";
                    rDR["OrderNo"] = "0";
                    rDR["IsStock"] = gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString();
                    // MenuType is copied from IsCompo0 as a string here, while the tree branch
                    // converts its field to an int.
                    rDR["MenuType"] = gvList.SelectedRows[0].Cells["IsCompo0"].Value.ToString();
                    rDR["CountFlag"] = "1";
                    rDR["IsDiscount"] = gvList.SelectedRows[0].Cells["IsDiscount0"].Value.ToString();

                    // Inserting at index 0 keeps the newest item at the top. Because the grid is
                    // bound to dtConsum, grid row 0 is the same new row, so it can be highlighted
                    // straight away.
                    dtConsum.Rows.InsertAt(rDR, 0);

                    gvConsum.Rows[0].DefaultCellStyle.BackColor = Color.OldLace;
                }
                else
                {
                    // Tag fields by position: 0 MenuID, 1 MenuName, 2 UnitName, 3 SPrice, 4 stock,
                    // 5 sold-out flag, 6 IsStock, 7 CPrice, 8 MPrice, 9 Rate, 10 PlaceID, 11
                    // ClassID, 12 ClassName, 13 UnitID, 14 MenuType, 15 IsDiscount. A Tag with
                    // fewer than 16 fields throws as soon as a missing index is read.
                    string tmp_Str = tvClass.SelectedNode.Tag.ToString();
                    string[] tmp_Menu = tmp_Str.Split('|');

                    if (tmp_Menu[5] == "0")
                    {
                        this.ShowMsg("因此产品已沽清，暂停销售！");
                        return;
                    }
                    // Same rule as the grid branch: field 6 "1" turns on stock tracking, and field
                    // 4 is the stock level compared against zero.
                    if (tmp_Menu[6] == "1" && Convert.ToDecimal(tmp_Menu[4]) <= 0)
                    {
                        if (MessageBox.Show("库存不足，是否要进行销售？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    rDR = dtConsum.NewRow();
                    rDR["States"] = "已点";
                    rDR["MenuID"] = tmp_Menu[0];
                    rDR["MenuName"] = tmp_Menu[1];
                    rDR["SPrice"] = tmp_Menu[3];

                    if (pnlNum.Visible)
                    {
                        rDR["Counts"] = this.txtNumP.Text;
                    }
                    else
                    {
                        rDR["Counts"] = this.txtNum.Text;
                    }

                    rDR["Price"] = Convert.ToDecimal(Convert.ToDecimal(rDR["SPrice"]) * Convert.ToDecimal(rDR["Counts"]));
                    rDR["BuyFlag"] = "1";
                    rDR["BuyFlagName"] = "点单";
                    rDR["UnitName"] = tmp_Menu[2];
                    rDR["ClassName"] = tmp_Menu[12];
                    rDR["InDate"] = gf.GetServerTime();
                    rDR["InUser"] = ParamInfo.USER_NAME;
                    rDR["UnitID"] = tmp_Menu[13];
                    rDR["ClassID"] = tmp_Menu[11];
                    rDR["CPrice"] = tmp_Menu[7];
                    rDR["MPrice"] = tmp_Menu[8];
                    rDR["Rate"] = tmp_Menu[9];

                    string[] tmp_PlaceID = tmp_Menu[10].Split(',');
                    if (tmp_PlaceID.Length > 1)
                    {
                        rDR["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        rDR["PlaceID"] = tmp_Menu[10];
                    }

                    rDR["InFlag"] = "1";
                    rDR["Memos"] = "";
                    rDR["TargetID"] = "";
                    rDR["OrderNo"] = "0";
                    rDR["IsStock"] = tmp_Menu[6];
                    // Field 14 must parse as an integer; otherwise Convert.ToInt32 throws and the
                    // row is never inserted.
                    rDR["MenuType"] = Convert.ToInt32(tmp_Menu[14]);
                    rDR["CountFlag"] = "1";
                    rDR["IsDiscount"] = tmp_Menu[15];

                    dtConsum.Rows.InsertAt(rDR, 0);

                    gvConsum.Rows[0].DefaultCellStyle.BackColor = Color.OldLace;
                }

                if (gvConsum.Rows.Count > 0)
                {
                    gvConsum.Rows[0].Selected = true;
                }

                CheckDosCoutInfo();

                // A KEXIAN value other than "0" is used as the port number, e.g. "3" gives "COM3".
                // The text of txtPriceY is then sent with the Total display type, and a new
                // CustomerDisplay is created on every add.
                if (ParamInfo.KEXIAN != "0")
                {
                    disliay = new CustomerDisplay("COM" + ParamInfo.KEXIAN, int.Parse("2400"), StopBits.One.ToString(), 8);
                    disliay.DispiayType = CustomerDispiayType.Total;
                    disliay.DisplayData(txtPriceY.Text);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The hover handlers for btnMemo, btnAdd and btnCancel show the btnMin2 image while the
        /// pointer moves over a button and switch back to btnMin1 when it leaves.
        /// </summary>
        private void btnMemo_MouseLeave(object sender, EventArgs e)
        {
            btnMemo.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
        }

        private void btnMemo_MouseMove(object sender, MouseEventArgs e)
        {
            btnMemo.BackgroundImage = global::TortaVo.Properties.Resources.btnMin2;
        }

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = global::TortaVo.Properties.Resources.btnMin2;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
        }

        private void btnCancel_MouseMove(object sender, MouseEventArgs e)
        {
            btnCancel.BackgroundImage = global::TortaVo.Properties.Resources.btnMin2;
        }

        /// <summary>
        /// Clicking on the form, the table label, either grid or groupBox1 closes the quantity
        /// popup, and most of these handlers also return focus to txtID.
        /// </summary>
        private void AddConsumB_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
        }

        private void lbTable_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
            txtID.Visible = false;
        }

        /// <summary>
        /// Cancelling the popup selects all of txtID's text, so the next typed entry replaces it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
            this.txtID.Select(0, this.txtID.Text.Length);
        }

        /// <summary>
        /// Double-clicking a leaf node whose text contains "￥" opens the quantity popup for that
        /// item, preset to 1. Parent nodes and nodes without "￥" are ignored. btnAdd.Tag "1" puts
        /// the popup into add mode, which txtNumP_KeyPress checks before it calls AddConsum.
        /// </summary>
        private void tvClass_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (tvClass.SelectedNode == null)
                return;

            if (tvClass.SelectedNode.Nodes.Count > 0)
            {
                return;
            }

            if (tvClass.SelectedNode.Text.IndexOf("￥") > -1)
            {
                txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
                this.pnlNum.Visible = true;
                this.btnAdd.Text = "增加";
                this.lbNumP.Text = "数量";
                this.txtNumP.Text = "1";
                this.btnAdd.Tag = "1";
                this.txtNumP.Focus();
                this.txtNumP.Select(0, this.txtNumP.Text.Length);
            }
        }

        /// <summary>
        /// Selecting a node that has children moves the selection to its first child, which raises
        /// AfterSelect again, so the selection walks down until it reaches a leaf. A priced leaf
        /// closes the popup, shows the item name and gives focus to txtNum for the inline quantity.
        /// </summary>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvClass.SelectedNode.Nodes.Count > 0)
            {
                tvClass.SelectedNode = tvClass.SelectedNode.Nodes[0];
            }
            else if (tvClass.SelectedNode.Text.IndexOf("￥") > -1)
            {
                this.pnlNum.Visible = false;
                txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];

                txtNum.Focus();
                txtNum.Select(0, this.txtNum.Text.Length);
            }
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The menu is rebuilt every time it opens. It is cancelled when cMenuFlag is 0 or the grid
        /// has no current row. Each item's Tag, "1" to "4", is the action code that
        /// cMenu_ItemClicked reads: delete, gift, memo or takeaway.
        /// </summary>
        private void cMenu_Opening(object sender, CancelEventArgs e)
        {
            cMenu.Items.Clear();

            if (cMenuFlag == 0)
            {
                e.Cancel = true;
                return;
            }

            if (gvConsum.CurrentRow == null)
            {
                e.Cancel = true;
                return;
            }

            ToolStripMenuItem tsmi = new ToolStripMenuItem("删除菜品");
            tsmi.Tag = "1";
            cMenu.Items.Add(tsmi);

            tsmi = new ToolStripMenuItem("赠送菜品");
            tsmi.Tag = "2";
            cMenu.Items.Add(tsmi);

            tsmi = new ToolStripMenuItem("菜品备注");
            tsmi.Tag = "3";
            cMenu.Items.Add(tsmi);

            tsmi = new ToolStripMenuItem("外送菜品");
            tsmi.Tag = "4";
            cMenu.Items.Add(tsmi);
        }

        /// <summary>
        /// Applies the chosen action to the selected row, found in dtConsum by the grid row's
        /// index, and acts only when that row's InFlag is "1". Edits are accepted with
        /// AcceptChanges and the transaction is committed; any exception rolls back and is shown in
        /// a message box. Afterwards every row is recoloured and CheckDosCoutInfo runs.
        /// </summary>
        private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (gvConsum.SelectedRows.Count == 0)
            {
                return;
            }

            using (GPConnection conn = new GPConnection())
            {
                using (GPTransaction trans = new GPTransaction(conn))
                {
                    try
                    {
                        if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
                        {
                            if (e.ClickedItem.Tag.ToString() == "1")
                            {
                                // The grid row index is used as the table row index. The grid
                                // cannot be sorted, so the two match.
                                dtConsum.Rows.RemoveAt(gvConsum.SelectedRows[0].Index);
                            }
                            else if (e.ClickedItem.Tag.ToString() == "2")
                            {
                                // A row already marked as a gift is left alone. This return also
                                // skips AcceptChanges, Commit, the recolouring and
                                // CheckDosCoutInfo.
                                if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                                {
                                    return;
                                }
                                // A gift gets BuyFlag "3", a zero price and CountFlag "0", and the
                                // recolouring loop then paints it blue.
                                dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                                dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠送";
                                dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                                dtConsum.Rows[gvConsum.SelectedRows[0].Index]["CountFlag"] = "0";
                            }
                            else if (e.ClickedItem.Tag.ToString() == "3")
                            {
                                // The memo text is read back from ParamInfo.ADD_MEMO and written
                                // into the row only when the dialog returns OK.
                                AddMemoS frm = new AddMemoS("0", "0");
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Memos"] = ParamInfo.ADD_MEMO;
                                }
                            }
                            else if (e.ClickedItem.Tag.ToString() == "4")
                            {
                                // Takeaway works like the gift branch: a row already marked 外卖 is
                                // skipped by an early return. Otherwise BuyFlag becomes "6", which
                                // is coloured blue, and the price is left unchanged.
                                if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "外卖")
                                {
                                    return;
                                }
                                dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "6";
                                dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "外卖";
                            }

                        }
                        dtConsum.AcceptChanges();
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // Colours follow BuyFlag: "1" or "5" is black, "3" or "6" is blue, and any other value
            // is red, so a gifted row with "3" turns blue. Grid row i is coloured from table row
            // i, so both must stay in the same order.
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
                if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
                else if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "6")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }

            CheckDosCoutInfo();
        }

        /// <summary>
        /// Right-clicking a row selects it, so SelectedRows[0] in cMenu_ItemClicked is the row the
        /// menu was opened on.
        /// </summary>
        private void gvConsum_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            gvConsum.Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// SortMode is reset on every rebind, so columns added by binding can never be sorted by a
        /// header click. AddConsum, cMenu_ItemClicked and the recolouring loop all rely on table
        /// and grid rows sharing indexes.
        /// </summary>
        private void gvConsum_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn col in gvConsum.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// cMenuFlag records where the pointer last moved: a move inside a cell sets it to 1, and a
        /// move over the grid outside any cell sets it to 0. cMenu_Opening reads it to decide
        /// whether to show the menu.
        /// </summary>
        private void gvConsum_MouseMove(object sender, MouseEventArgs e)
        {
            cMenuFlag = 0;
        }

        private void gvConsum_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            cMenuFlag = 1;
        }

        /// <summary>
        /// RowIndex -1 is the column header row, so pressing there clears cMenuFlag and no context
        /// menu opens for the header.
        /// </summary>
        private void gvConsum_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            poupWinClose();

            if (e.RowIndex == -1)
            {
                cMenuFlag = 0;
            }
        }

        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        private void gvList_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        private void groupBox1_Click(object sender, EventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        /// <summary>
        /// Enter (character 13) confirms the popup. In add mode (btnAdd.Tag "1"), an empty, zero or
        /// negative quantity is rejected and the text is reselected; text like "abc" makes
        /// Convert.ToDecimal throw, and the catch shows the message. A valid quantity calls
        /// AddConsum, after which the popup closes and focus returns to txtID; if AddConsum throws,
        /// the popup stays open. In any other mode, Enter just closes the popup.
        /// </summary>
        private void txtNumP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (this.btnAdd.Tag.ToString() == "1")
                    {
                        if (this.txtNumP.Text.Trim() == "")
                        {
                            ShowMsg("请正确输入要增加的商品数量！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }

                        if (Convert.ToDecimal(this.txtNumP.Text) <= 0)
                        {
                            ShowMsg("请正确输入要增加的商品数量！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }

                        AddConsum();
                    }

                    this.pnlNum.Visible = false;
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The memo chosen in the dialog is kept in btnMemo.Tag only when the dialog returns OK;
        /// cancelling leaves any earlier memo in place.
        /// </summary>
        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                AddMemoS frm = new AddMemoS("0", "0");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    btnMemo.Tag = ParamInfo.ADD_MEMO;
                }

                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            CheckoutInfo(0, "");
        }
    }
}
