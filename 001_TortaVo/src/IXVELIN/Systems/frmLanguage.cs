/*
 * Lets a user edit the foreign-language text shown for menus, combo-list items, message boxes and
 * per-form control captions. On load, a tree is built with three fixed category nodes plus one
 * folder per top-level menu that holds its child programs, and the grid is filled with menu rows.
 * Selecting a tree node reloads the grid from the table that node stands for, as id, Chinese and
 * foreign columns. Saving reads the same selected node's Tag to choose the table and writes every
 * grid row's MsgW value back by id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using TortaVo.Common.Function;
using System.Windows.Forms;

namespace TortaVo.IXVELIN.Systems
{
    /// <summary>
    /// 标题：系统语言设定
    /// 用途：对不同语言版本的系统语言信息设定
    /// </summary>
    public class frmLanguage : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Set to 1 only while the load builds the tree, so that AfterSelect events raised during
        /// that build do not reload the grid.
        /// </summary>
        int isFist = 0;
        public frmLanguage()
        {
            InitializeComponent();
        }

        #region 基础事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLanguage_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag must be raised before GetClassInfo, because setting SelectedNode there
                // raises AfterSelect.
                isFist = 1;
                GetClassInfo();
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 获取分类信息
        /// </summary>
        private void GetClassInfo()
        {
            TreeNode tnParent = new TreeNode();
            TreeNode tnChild = new TreeNode();
            TreeNode tnNode = new TreeNode();
            try
            {
                // Tag values drive all later branching: "1", "2" and "3" are the fixed categories,
                // "0" marks a top-level menu folder, and any other value is a form name taken from
                // MenuPath.
                tvClass.Nodes.Clear();

                tnParent = new TreeNode("系统菜单", 0, 0);
                tnParent.Tag = "1";
                tvClass.Nodes.Add(tnParent);

                tnParent = new TreeNode("列表信息", 0, 0);
                tnParent.Tag = "2";
                tvClass.Nodes.Add(tnParent);

                tnParent = new TreeNode("对话框信息", 0, 0);
                tnParent.Tag = "3";
                tvClass.Nodes.Add(tnParent);
                
                strCom = "SELECT MenuTire,MenuTitle0,MenuTitle1,MenuPath FROM TBProgram WHERE SystemFlag=0 AND UseYn=0";
                // One query feeds both levels of the tree; the rows are then split in memory with
                // DataTable.Select, whose SUBSTRING is 1-based.
                DataTable dtInfo = SqlHelper.ExecuteTables(strCom);
                // A MenuTire whose characters 3 to 6 are "0000" is a top-level menu, e.g.
                // "010000"; "010100" is a child of it.
                DataRow[] drList = dtInfo.Select("SUBSTRING(MenuTire,3,4)='0000'");
                DataRow[] drIfno;
                for (int j = 0; j < drList.Length; j++)
                {
                    // The column name is built as "MenuTitle" plus the language flag, so the flag
                    // must be 0 or 1, the only two title columns the query returns.
                    tnChild = new TreeNode(drList[j]["MenuTitle" + ParamInfo.LANGUAGE_FLAG].ToString(), 1, 1);
                    tnChild.Tag = "0";
                    // Children share the parent's first two characters (.NET Substring is 0-based
                    // here) and exclude the parent itself, e.g. parent "010000" picks "010100" and
                    // "010200".
                    drIfno = dtInfo.Select("SUBSTRING(MenuTire,1,2)='" + drList[j]["MenuTire"].ToString().Substring(0, 2) + "' AND SUBSTRING(MenuTire,3,4)<>'0000'");
                    for (int i = 0; i < drIfno.Length; i++)
                    {
                        tnNode = new TreeNode(drIfno[i]["MenuTitle" + ParamInfo.LANGUAGE_FLAG].ToString(), 2, 2);
                        // The Tag keeps only the text after the last '.', e.g. MenuPath "A.B.frmX"
                        // gives Tag "frmX"; a path with no '.' keeps the whole string because
                        // LastIndexOf returns -1.
                        tnNode.Tag = drIfno[i]["MenuPath"].ToString().Substring(drIfno[i]["MenuPath"].ToString().LastIndexOf(".") + 1);
                        tnChild.Nodes.Add(tnNode);
                    }
                    tvClass.Nodes.Add(tnChild);
                }
                // AfterSelect is suppressed here by isFist, so the grid is filled directly below
                // with the same query the "1" branch of GetMessageInfo uses.
                tvClass.SelectedNode = tvClass.Nodes[0];
                
                strCom = "SELECT MenuTire id,MenuTitle0 MsgC,MenuTitle1 MsgW FROM TBProgram WHERE SystemFlag=0 AND UseYn=0";
                this.gvMenu.DataSource = SqlHelper.ExecuteTables(strCom);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
 
        #endregion

        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // While the tree is being built during load, the grid is filled by GetClassInfo
                // itself.
                if (isFist == 1)
                {
                    return;
                }
                
                GetMessageInfo();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取信息
        /// </summary>
        private void GetMessageInfo()
        {
            try
            {
                DataTable dtInfo;
                // For no selection or a folder node, the grid keeps its columns but shows no rows.
                // The cast relies on the grid already being bound to a DataTable, which the load
                // guarantees.
                if (tvClass.SelectedNode == null)
                {
                    dtInfo = (DataTable)this.gvMenu.DataSource;
                    dtInfo.Rows.Clear();
                    this.gvMenu.DataSource = dtInfo;
                    return;
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "0")
                {
                    dtInfo = (DataTable)this.gvMenu.DataSource;
                    dtInfo.Rows.Clear();
                    this.gvMenu.DataSource = dtInfo;
                    return;
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "1")
                {
                    // MsgW maps to MenuTitle1, the column btnSave writes back for menus.
                    strCom = "SELECT MenuTire id,MenuTitle0 MsgC,MenuTitle1 MsgW FROM TBProgram WHERE SystemFlag=0 AND UseYn=0";
                    this.gvMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "2")
                {
                    // The id joins ListName and ItemValue with '_' through the SQL || operator,
                    // and btnSave splits it again.
                    strCom = "SELECT ListName||'_'||ItemValue id,ItemText0 MsgC,ItemText1 MsgW FROM TBComboList";
                    this.gvMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "3")
                {
                    // MsgC is Message1 and MsgW is Message, which is the column btnSave updates.
                    strCom = "SELECT ID id,Message1 MsgC,Message MsgW FROM TBMessageBox";
                    this.gvMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                }
                else
                {
                    // The last character of both the Tag and FormID is dropped before comparing,
                    // so form IDs that differ only in their final character share one grid, e.g.
                    // Tag "frmUser1" matches FormID "frmUser2". Quotes in the Tag are doubled, and
                    // ToolStripButton rows are left out.
                    strCom = "SELECT FormID||'_'||ControlType||'_'||ControlName||'_'||ColName id,ControlText1 MsgC,ControlText MsgW FROM TBLanguage WHERE SUBSTRING(FormID,1,LENGTH(FormID)-1)='" + tvClass.SelectedNode.Tag.ToString().Substring(0, tvClass.SelectedNode.Tag.ToString().Length - 1).Replace("'", "''") + "' AND ControlType<>'ToolStripButton'";
                    this.gvMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is empty for folder nodes, so there is nothing to save.
                if (tvClass.SelectedNode.Tag.ToString() == "0")
                {
                    return;
                }
                GPParameter[] arrParam;
                //系统菜单信息
                if (tvClass.SelectedNode.Tag.ToString() == "1")
                {
                    // Every row is written, not just the edited ones, each with its own
                    // ExecuteNonQuery call; if one call throws, the rows before it stay updated
                    // and the error is shown.
                    for (int i = 0; i < this.gvMenu.Rows.Count; i++)
                    {
                        arrParam = new GPParameter[2];
                        arrParam[0] = new GPParameter("@MenuTitle1", this.gvMenu.Rows[i].Cells["MsgW"].Value.ToString());
                        arrParam[1] = new GPParameter("@MenuTire", this.gvMenu.Rows[i].Cells["id"].Value.ToString());
                        // Only the foreign title MenuTitle1 is changed; MenuTitle0, shown
                        // read-only as Chinese, is never written.
                        strCom = "UPDATE TBProgram SET MenuTitle1=@MenuTitle1 WHERE MenuTire=@MenuTire";
                        SqlHelper.ExecuteNonQuery(strCom, arrParam);
                    }
                    ShowMsg("系统菜单信息修改成功！");
                    return;
                }
                //列表信息
                if (tvClass.SelectedNode.Tag.ToString() == "2")
                {
                    for (int i = 0; i < this.gvMenu.Rows.Count; i++)
                    {
                        arrParam = new GPParameter[3];
                        // The id is split on '_': a ListName holding '_' gives the wrong ListName
                        // and ItemValue, and an id with no '_' throws on index 1.
                        arrParam[0] = new GPParameter("@ListName", this.gvMenu.Rows[i].Cells["id"].Value.ToString().Split('_')[0]);
                        arrParam[1] = new GPParameter("@ItemValue", this.gvMenu.Rows[i].Cells["id"].Value.ToString().Split('_')[1]);
                        arrParam[2] = new GPParameter("@ItemText1", this.gvMenu.Rows[i].Cells["MsgW"].Value.ToString());
                        strCom = "UPDATE TBComboList SET ItemText1=@ItemText1 WHERE ListName=@ListName AND ItemValue=@ItemValue";
                        SqlHelper.ExecuteNonQuery(strCom, arrParam);
                    }
                    ShowMsg("列表信息修改成功！");
                    return;
                }
                //对话框信息
                if (tvClass.SelectedNode.Tag.ToString() == "3")
                {
                    for (int i = 0; i < this.gvMenu.Rows.Count; i++)
                    {
                        arrParam = new GPParameter[2];
                        arrParam[0] = new GPParameter("@ID", this.gvMenu.Rows[i].Cells["id"].Value.ToString());
                        arrParam[1] = new GPParameter("@Message", this.gvMenu.Rows[i].Cells["MsgW"].Value.ToString());
                        strCom = "UPDATE TBMessageBox SET Message=@Message WHERE ID=@ID";
                        SqlHelper.ExecuteNonQuery(strCom, arrParam);
                    }
                    ShowMsg("对话框信息修改成功！");
                    return;
                }
                //系统语言
                for (int i = 0; i < this.gvMenu.Rows.Count; i++)
                {
                    arrParam = new GPParameter[2];
                    // The id is matched whole against the same concatenation it was built from,
                    // so a FormID, ControlType or ControlName that holds '_' still finds its row.
                    arrParam[0] = new GPParameter("@ID", this.gvMenu.Rows[i].Cells["id"].Value.ToString());
                    arrParam[1] = new GPParameter("@ControlText", this.gvMenu.Rows[i].Cells["MsgW"].Value.ToString());
                    // The WHERE clause rebuilds the same FormID, ControlType, ControlName and
                    // ColName concatenation the grid id came from.
                    strCom = "UPDATE TBLanguage SET ControlText=@ControlText WHERE FormID||'_'||ControlType||'_'||ControlName||'_'||ColName=@ID";
                    SqlHelper.ExecuteNonQuery(strCom, arrParam);
                }
                ShowMsg("系统语言修改成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The tree's ImageList indexes 0, 1 and 2 are used for category, folder and form nodes
        /// when GetClassInfo builds the tree.
        /// </summary>
        private System.Windows.Forms.TreeView tvClass;
        private System.Windows.Forms.DataGridView gvMenu;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// The id column is bound but hidden; btnSave reads it through Cells["id"] as the update
        /// key.
        /// </summary>
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn msgC;
        /// <summary>
        /// This is the only editable text column, since msgC is read-only; btnSave reads it through
        /// Cells["MsgW"].
        /// </summary>
        private DataGridViewTextBoxColumn MsgW;
        /// <summary>
        /// An unbound filler column that stretches to the remaining grid width.
        /// </summary>
        private DataGridViewTextBoxColumn colAuto;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose; the base form is always given
            // the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLanguage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gvMenu = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MsgW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(3, 3);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new System.Drawing.Size(207, 527);
            this.tvClass.TabIndex = 2;
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "folder.png");
            this.imageList1.Images.SetKeyName(2, "page.png");
            // 
            // gvMenu
            // 
            this.gvMenu.AllowUserToAddRows = false;
            this.gvMenu.AllowUserToDeleteRows = false;
            this.gvMenu.AllowUserToOrderColumns = true;
            this.gvMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.msgC,
            this.MsgW,
            this.colAuto});
            this.gvMenu.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.gvMenu.EnableHeadersVisualStyles = false;
            this.gvMenu.Location = new System.Drawing.Point(216, 3);
            this.gvMenu.MultiSelect = false;
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenu.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenu.RowTemplate.Height = 23;
            this.gvMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenu.Size = new System.Drawing.Size(825, 479);
            this.gvMenu.TabIndex = 15;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // msgC
            // 
            this.msgC.DataPropertyName = "msgC";
            this.msgC.HeaderText = "中文";
            this.msgC.Name = "msgC";
            this.msgC.ReadOnly = true;
            this.msgC.Width = 400;
            // 
            // MsgW
            // 
            this.MsgW.DataPropertyName = "MsgW";
            this.MsgW.HeaderText = "外部";
            this.MsgW.Name = "MsgW";
            this.MsgW.Width = 400;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(939, 490);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(103, 36);
            this.btnSave.TabIndex = 121;
            this.btnSave.Text = "保存信息";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 533);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gvMenu);
            this.Controls.Add(this.tvClass);
            this.Name = "frmLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统语言设定";
            this.Load += new System.EventHandler(this.frmLanguage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
