/*
 * Lets the user choose which in-use tables share one merged bill, then saves that choice to the
 * database. On load, GetTableInfo fills the left tree with area nodes holding occupied tables that
 * are not in a group, and the right tree with the table passed in and, if it is already grouped,
 * every table of its group. Buttons and double-clicks move table nodes between the two trees; the
 * node Tag holds the area ID so a node can find its area again on the way back. On confirm,
 * btnOK_Click dissolves the group when the right tree holds one table or none, or else clears any
 * old group and relinks every right-hand table under one shared GroupID. id_ and groupID are set
 * by the constructor and GetTableInfo and read by btnOK_Click, so the form must load before
 * confirm is used.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 餐台合并类
    /// 说明：对当前使用中的餐台进行合并
    /// </summary>
    public partial class MergerTable : BaseForm
    {
        #region 成员变量
        /// <summary>
        /// Table the form was opened for; an empty string opens it with nothing preselected.
        /// GetTableInfo replaces it with the group's head table when the table is already merged.
        /// </summary>
        private string id_ = "";    //当前餐台
        /// <summary>
        /// Trimmed GroupID of the existing group, filled only when the opened table is already
        /// merged; a non-empty value makes btnOK_Click dissolve that group before writing the new
        /// one.
        /// </summary>
        private string groupID = "";    //当前餐台合并组ID
        #endregion

        #region 构造函数
        /// <summary>
        /// 餐台合并函数
        /// </summary>
        /// <param name="id">餐台ID</param>
        public MergerTable(string id)
        {
            this.InitializeComponent();
            // The trees are filled later in MergerTable_Load, not here, so id_ is already set when
            // GetTableInfo reads it.
            this.id_ = id;
        }

        /// <summary>
        /// 转义字符串常量中的单引号
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside '...' in both SQL text and
            // DataTable.Select filters; for example A'1 becomes A''1, and null becomes an empty
            // string.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion

        #region 窗体事件

        private void MergerTable_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure while loading is shown as a message, and the form stays open with
                // whatever nodes were already added.
                this.GetTableInfo();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// 获取当前使用中的餐台信息
        /// </summary>
        private void GetTableInfo()
        {
            try
            {
                // LANGUAGE_FLAG is appended to the column name so that language's area name column
                // is read, aliased back to AreaName; ORDER BY OrderID fixes the order of the root
                // nodes.
                strCom = "SELECT AreaName" + ParamInfo.LANGUAGE_FLAG + " AreaName,AreaID FROM TBTableArea" +" ORDER BY OrderID";
                DataTable areaTbl = SqlHelper.ExecuteTables(strCom);
                // Selects occupied tables (TableState=2) of types whose OpenType is 0. The
                // subquery attaches the trimmed GroupID of each table's current check-in, and a
                // blank GroupID means the table is not merged.
                strCom = "SELECT TableID,tableName0 tableName,AreaID,InputID,(SELECT RTRIM(LTRIM(GroupID)) FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID FROM TBTableList WHERE TableState=2 AND TableType IN (SELECT TypeID FROM TBTableType WHERE OpenType=0)";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // With no table given, only the left tree is built: one root per area, holding
                // that area's tables that have a blank GroupID.
                if (this.id_.Trim() == "")
                {
                    for (int i = 0; i < areaTbl.Rows.Count; i++)
                    {
                        TreeNode rootNode = new TreeNode(areaTbl.Rows[i]["AreaName"].ToString(), 0, 0);
                        rootNode.Tag = areaTbl.Rows[i]["AreaID"].ToString();
                        // The GroupID='' filter keeps tables that already belong to a group out of
                        // the choices.
                        DataRow[] dr = dt.Select("AreaID=" + areaTbl.Rows[i]["AreaID"].ToString() + " AND GroupID=''");
                        for (int j = 0; j < dr.Length; j++)
                        {
                            TreeNode node = new TreeNode(dr[j]["TableID"].ToString(), 1, 1);
                            node.Text = dr[j]["tableName"].ToString();
                            node.Name = dr[j]["TableID"].ToString();
                            node.Tag = dr[j]["AreaID"].ToString();
                            rootNode.Nodes.Add(node);
                        }
                        this.tvTable1.Nodes.Add(rootNode);
                    }
                }
                else
                {
                    // Finds the opened table among the occupied tables; the value is escaped
                    // because it is quoted in the filter.
                    DataRow[] drs = dt.Select("TableID='" + EscapeLiteral(id_) + "'");
                    // The opened table is not occupied or not of an allowed type, so the form
                    // falls back to the plain list, and groupID stays empty.
                    if (drs.Length == 0)
                    {
                        for (int i = 0; i < areaTbl.Rows.Count; i++)
                        {
                            TreeNode rootNode = new TreeNode(areaTbl.Rows[i]["AreaName"].ToString(), 0, 0);
                            rootNode.Tag = areaTbl.Rows[i]["AreaID"].ToString();
                            drs = dt.Select("AreaID=" + areaTbl.Rows[i]["AreaID"].ToString() + " AND GroupID=''");
                            for (int j = 0; j < drs.Length; j++)
                            {
                                TreeNode node = new TreeNode(drs[j]["TableID"].ToString(), 1, 1);
                                node.Text = drs[j]["tableName"].ToString();
                                node.Name = drs[j]["TableID"].ToString();
                                node.Tag = drs[j]["AreaID"].ToString();
                                rootNode.Nodes.Add(node);
                            }
                            this.tvTable1.Nodes.Add(rootNode);
                        }
                        return;
                    }
                    // The opened table is not merged yet: it becomes the only right-hand node, and
                    // its row is removed from dt so it does not also show on the left.
                    if (drs[0]["GroupID"].ToString().Trim() == "")
                    {
                        TreeNode node = new TreeNode(drs[0]["TableID"].ToString(), 1, 1);
                        node.Text = drs[0]["tableName"].ToString();
                        node.Name = drs[0]["TableID"].ToString();
                        node.Tag = drs[0]["AreaID"].ToString();
                        this.tvTable2.Nodes.Add(node);
                        dt.Rows.Remove(drs[0]);
                        for (int i = 0; i < areaTbl.Rows.Count; i++)
                        {
                            TreeNode rootNode = new TreeNode(areaTbl.Rows[i]["AreaName"].ToString(), 0, 0);
                            rootNode.Tag = areaTbl.Rows[i]["AreaID"].ToString();
                            drs = dt.Select("AreaID=" + areaTbl.Rows[i]["AreaID"].ToString() + " AND GroupID=''");
                            for (int j = 0; j < drs.Length; j++)
                            {
                                TreeNode nodes = new TreeNode(drs[j]["TableID"].ToString(), 1, 1);
                                nodes.Text = drs[j]["tableName"].ToString();
                                nodes.Name = drs[j]["TableID"].ToString();
                                nodes.Tag = drs[j]["AreaID"].ToString();
                                rootNode.Nodes.Add(nodes);
                            }
                            this.tvTable1.Nodes.Add(rootNode);
                        }
                    }
                    else
                    {
                        // The opened table is already merged, so all check-ins that share its
                        // GroupID are loaded along with their table names and area IDs.
                        groupID = drs[0]["GroupID"].ToString().Trim();
                        strCom = "SELECT InputID,TableID,(SELECT tableName0 FROM TBTableList WHERE TableID=TBCheckIn.TableID) tableName,(SELECT AreaID FROM TBTableList WHERE TableID=TBCheckIn.TableID) AreaID " + 
                            "FROM TBCheckIn WHERE GroupID='" +  EscapeLiteral(groupID) + "'";
                        DataTable dtcheckin = SqlHelper.ExecuteTables(strCom);
                        // Removes every group member from dt so that none of them is offered on
                        // the left while also listed on the right.
                        for (int i = 0; i < dtcheckin.Rows.Count; i++)
                        {
                            drs = dt.Select("TableID='" + EscapeLiteral(dtcheckin.Rows[i]["TableID"].ToString()) + "'");
                            if (drs.Length > 0)
                            {
                                dt.Rows.Remove(drs[0]);
                            }
                        }
                        for (int i = 0; i < areaTbl.Rows.Count; i++)
                        {
                            TreeNode rootNode = new TreeNode(areaTbl.Rows[i]["AreaName"].ToString(), 0, 0);
                            rootNode.Tag = areaTbl.Rows[i]["AreaID"].ToString();
                            drs = dt.Select("AreaID=" + areaTbl.Rows[i]["AreaID"].ToString() + " AND GroupID=''");
                            for (int j = 0; j < drs.Length; j++)
                            {
                                TreeNode node = new TreeNode(drs[j]["TableID"].ToString(), 1, 1);
                                node.Text = drs[j]["tableName"].ToString();
                                node.Name = drs[j]["TableID"].ToString();
                                node.Tag = drs[j]["AreaID"].ToString();
                                rootNode.Nodes.Add(node);
                            }
                            this.tvTable1.Nodes.Add(rootNode);
                        }
                        // The check-in whose own InputID equals the GroupID is the group's head.
                        // It is added first so it is the top node on the right, and id_ is
                        // switched to its table so cancelling acts on the head's InputID.
                        drs = dtcheckin.Select("InputID='" + EscapeLiteral(groupID) + "'");
                        if (drs.Length > 0)
                        {
                            this.id_ = drs[0]["TableID"].ToString();
                            TreeNode node = new TreeNode(drs[0]["TableID"].ToString(), 1, 1);
                            node.Text = drs[0]["tableName"].ToString();
                            node.Name = drs[0]["TableID"].ToString();
                            node.Tag = drs[0]["AreaID"].ToString();
                            this.tvTable2.Nodes.Add(node);
                            // The head row is removed so the loop below does not add it a second
                            // time.
                            dtcheckin.Rows.Remove(drs[0]);
                        }
                        // The remaining group members follow the head in the order the query
                        // returned them.
                        for (int i = 0; i < dtcheckin.Rows.Count; i++)
                        {
                            TreeNode node = new TreeNode(dtcheckin.Rows[i]["TableID"].ToString(), 1, 1);
                            node.Text = dtcheckin.Rows[i]["tableName"].ToString();
                            node.Name = dtcheckin.Rows[i]["TableID"].ToString();
                            node.Tag = dtcheckin.Rows[i]["AreaID"].ToString();
                            this.tvTable2.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion
        #region 按钮事件
        /// <summary>
        /// 确定合并
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // LOGIN_GUBUM values 0 and 2 block merging entirely, before any database work.
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                return;
            }
            try
            {
                // One table or none on the right means nothing to merge, so this branch dissolves
                // the opened table's group instead, after the user confirms.
                if (this.tvTable2.Nodes.Count == 0 || this.tvTable2.Nodes.Count == 1)
                {
                    if (id_ == "")
                    {
                        ShowMsg("没有可合并的餐台！");
                        return;
                    }
                    if (MessageBox.Show("您确实要取消当前餐台合并信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The opened table's current InputID is the GroupID its group members
                        // carry, because a merge stores the head's InputID as GroupID.
                        strCom = "SELECT  InputID FROM TBTableList WHERE TableID='" + EscapeLiteral(id_) + "'";
                        object InputID = SqlHelper.ExecuteScalar(strCom);
                        strCom = "SELECT InputID,TableID FROM TBCheckIn WHERE  GroupID='" + EscapeLiteral(InputID.ToString().Trim()) + "'";
                        DataTable dt = SqlHelper.ExecuteTables(strCom);
                        if (dt.Rows.Count > 0)
                        {
                            strCom = "DELETE FROM TBTableChange WHERE ";
                            // Two parameters per member, at indexes i*2 and i*2+1; with 3 members
                            // the array holds 6, named @FromTable0, @InputID0 through @FromTable2,
                            // @InputID2.
                            GPParameter[] delParm = new GPParameter[dt.Rows.Count * 2];
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                strCom += "(FromTable=@FromTable" + i + " AND InputID=@InputID" + i + ") OR ";
                                delParm[i * 2] = new GPParameter("@FromTable" + i, dt.Rows[i]["TableID"].ToString());
                                delParm[i * 2 + 1] = new GPParameter("@InputID" + i, dt.Rows[i]["InputID"].ToString());
                            }
                            // Cuts the last three characters of the trailing " OR ", leaving a
                            // harmless space; for example "(...) OR " becomes "(...) ".
                            strCom = strCom.Substring(0, strCom.Length - 3);
                            SqlHelper.ExecuteNonQuery(strCom, delParm);
                        }
                        // Clearing GroupID on every member, with UpState reset to 0, ends the
                        // merge for all of them in one statement.
                        strCom = "UPDATE TBCheckIn SET GroupID='',UpState=0 WHERE  GroupID=@GroupID";
                        SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] { new GPParameter("@GroupID", InputID.ToString().Trim()) });
                        ShowMsg("取消餐台合并信息成功！");
                        this.Close();
                    }
                    return;
                }
                // Builds TableID='x' OR TableID='y' ... from the node Names, which hold the
                // TableIDs; the same trim as above removes the final "OR ".
                string sCondition = "";
                for (int i = 0; i < this.tvTable2.Nodes.Count; i++)
                {
                    sCondition += "TableID='" + EscapeLiteral(this.tvTable2.Nodes[i].Name) + "' OR ";
                }
                sCondition = sCondition.Substring(0, sCondition.Length - 3);
                strCom = "SELECT  InputID,TableID FROM TBTableList WHERE " + sCondition;
                DataTable dtTable = SqlHelper.ExecuteTables(strCom);
                // No matching TBTableList rows means none of the chosen tables has bill data to
                // link, so nothing is written.
                if (dtTable.Rows.Count == 0)
                {
                    ShowMsg("合并餐台的开单信息发生错误！");
                    return;
                }
                // The old group is dissolved before the new one is written. If the head stays the
                // same, the old and new GroupID are equal, and clearing afterwards would wipe out
                // the merge just saved.
                if (this.groupID.Trim() != "")
                {
                    strCom = "SELECT InputID,TableID FROM TBCheckIn WHERE  GroupID='" + EscapeLiteral(this.groupID.Trim()) + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        strCom = "DELETE FROM TBTableChange WHERE ";
                        GPParameter[] delParm = new GPParameter[dt.Rows.Count * 2];
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            strCom += "(FromTable=@FromTable" + i + " AND InputID=@InputID" + i + ") OR ";
                            delParm[i * 2] = new GPParameter("@FromTable" + i, dt.Rows[i]["TableID"].ToString());
                            delParm[i * 2 + 1] = new GPParameter("@InputID" + i, dt.Rows[i]["InputID"].ToString());
                        }
                        strCom = strCom.Substring(0, strCom.Length - 3);
                        SqlHelper.ExecuteNonQuery(strCom, delParm);
                    }
                    strCom = "UPDATE TBCheckIn SET GroupID='',UpState=0 WHERE  GroupID=@GroupID";
                    SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] { new GPParameter("@GroupID", this.groupID.Trim()) });
                }
                // The first row returned is the target. Every other row gets a TBTableChange
                // record from its table to that row's table, with its own InputID, the current
                // user and the current time.
                if (dtTable.Rows.Count > 1)
                {
                    for (int i = 1; i < dtTable.Rows.Count; i++)
                    {
                        GPParameter[] parm = new GPParameter[]{
                        new GPParameter("@FromTable",dtTable.Rows[i]["TableID"].ToString()),
                        new GPParameter("@ToTable",dtTable.Rows[0]["TableID"].ToString()),
                        new GPParameter("@InputID",dtTable.Rows[i]["InputID"].ToString()),
                        new GPParameter("@UserID",ParamInfo.USER_ID),
                        new GPParameter("@InDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                        strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                        SqlHelper.ExecuteNonQuery(strCom, parm);
                    }
                }
                sCondition = "";
                // Slot 0 holds the new GroupID (the first row's InputID), and slots 1..n hold one
                // InputID per row. With rows of InputID 11, 12 and 13 there are 4 parameters, and
                // all three check-ins get GroupID 11.
                GPParameter[] updParm = new GPParameter[dtTable.Rows.Count + 1];
                updParm[0] = new GPParameter("@GroupID", dtTable.Rows[0]["InputID"].ToString());
                for (int i = 0; i < dtTable.Rows.Count; i++)
                {
                    sCondition += "InputID=@InputID" + i + " OR ";
                    updParm[i + 1] = new GPParameter("@InputID" + i, dtTable.Rows[i]["InputID"].ToString());
                }
                sCondition = sCondition.Substring(0, sCondition.Length - 3);
                // Sets the shared GroupID on every chosen check-in, the target's own included, so
                // each member can later be found by that GroupID.
                strCom = "UPDATE TBCheckIn SET GroupID=@GroupID,UpState=0 WHERE " + sCondition;
                SqlHelper.ExecuteNonQuery(strCom, updParm);
                ShowMsg("餐台合并成功！");
                this.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// The four mouse handlers swap between the normal and hover images of the add and remove
        /// buttons.
        /// </summary>
        private void btnTable1_MouseLeave(object sender, EventArgs e)
        {
            this.btnTable1.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
        }

        private void btnTable1_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnTable1.BackgroundImage = TortaVo.Properties.Resources.btnAdd1;
        }

        private void btnTable2_MouseLeave(object sender, EventArgs e)
        {
            this.btnTable2.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
        }

        private void btnTable2_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnTable2.BackgroundImage = TortaVo.Properties.Resources.btnDel1;
        }

        /// <summary>
        /// 添加到树形结构图二中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTable1_Click(object sender, EventArgs e)
        {
            try
            {
                // Only level-1 nodes are tables; a missing selection or an area root does nothing.
                if (this.tvTable1.SelectedNode == null)
                {
                    return;
                }
                if (this.tvTable1.SelectedNode.Level == 0)
                {
                    return;
                }
                // A fresh node copying Name, Text and Tag is added, because a WinForms TreeNode
                // cannot belong to two trees at once; the original is then removed from the left
                // tree.
                TreeNode node = new TreeNode(this.tvTable1.SelectedNode.Name, 1, 1);
                node.Text = this.tvTable1.SelectedNode.Text;
                node.Name = this.tvTable1.SelectedNode.Name;
                node.Tag = this.tvTable1.SelectedNode.Tag;
                this.tvTable2.Nodes.Add(node);
                this.tvTable1.Nodes.Remove(this.tvTable1.SelectedNode);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void btnTable2_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tvTable2.SelectedNode == null)
                {
                    return;
                }
                TreeNode node = new TreeNode(this.tvTable2.SelectedNode.Name, 1, 1);
                node.Text = this.tvTable2.SelectedNode.Text;
                node.Name = this.tvTable2.SelectedNode.Name;
                node.Tag = this.tvTable2.SelectedNode.Tag;
                // Returns the node to the left-hand area root whose Tag (area ID) matches its own.
                // If no root matches, the node is only removed from the right and is shown in
                // neither tree.
                for (int i = 0; i < this.tvTable1.Nodes.Count; i++)
                {
                    if (this.tvTable1.Nodes[i].Tag.ToString().Trim() == node.Tag.ToString().Trim())
                    {
                        this.tvTable1.Nodes[i].Nodes.Add(node);
                        break;
                    }
                }
                // Right-hand nodes are all top-level tables, so no level check is needed before
                // removing them.
                this.tvTable2.Nodes.Remove(this.tvTable2.SelectedNode);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void tvTable1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Selecting an area root with children moves the selection to its first table, so
                // the add button has a table to act on. The nested AfterSelect for that child
                // stops there, because tables have no children.
                if (this.tvTable1.SelectedNode.Nodes.Count > 0)
                {
                    this.tvTable1.SelectedNode = this.tvTable1.SelectedNode.Nodes[0];
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void tvTable1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Performs no work, but the designer subscribes this handler, so the method must stay
            // unless that subscription is removed too.
            try
            {
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void tvTable1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click does the same as the add button, but without its error handling.
            if (this.tvTable1.SelectedNode == null || this.tvTable1.SelectedNode.Level == 0)
            {
                return;
            }
            else
            {
                TreeNode node = new TreeNode(this.tvTable1.SelectedNode.Name, 1, 1);
                node.Text = this.tvTable1.SelectedNode.Text;
                node.Name = this. tvTable1.SelectedNode.Name;
                node.Tag = this.tvTable1.SelectedNode.Tag;
                this.tvTable2.Nodes.Add(node);
                this.tvTable1.Nodes.Remove(this.tvTable1.SelectedNode);
            }
        }

        /// <summary>
        /// Double-click does the same as the remove button, again without its error handling.
        /// </summary>
        private void tvTable2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.tvTable2.SelectedNode == null)
            {
                return;
            }
                TreeNode node = new TreeNode(this.tvTable2.SelectedNode.Name, 1, 1);
                node.Text = this.tvTable2.SelectedNode.Text;
                node.Name = this.tvTable2.SelectedNode.Name;
                node.Tag = this.tvTable2.SelectedNode.Tag;
                // The area is matched by trimmed Tag comparison, exactly as in btnTable2_Click.
                for (int i = 0; i < this.tvTable1.Nodes.Count; i++)
                {
                    if (this.tvTable1.Nodes[i].Tag.ToString().Trim() == node.Tag.ToString().Trim())
                    {
                        this.tvTable1.Nodes[i].Nodes.Add(node);
                        break;
                    }
                }
                this.tvTable2.Nodes.Remove(this.tvTable2.SelectedNode);
        }
        #endregion
    }
}
