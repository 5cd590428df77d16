/*
 * Shows one table's name and state for the id given to the constructor, and lets the user set that
 * state to one of two codes in TBTableList. On load it reads the row and turns state code 1 or 4
 * into text. Each toolbar button writes one code back and updates the shown text without reading
 * the row again. If the load finds no row, the toolbar is disabled, so neither update can run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 设置餐台状态
    /// </summary>
    public class SetState : BaseForm
    {
        private Label lbID;
        private Label lbState;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton btnState1;
        private ToolStripButton btnState2;
        private Label txtID;
        private Label txtSate;
        private Label label4;
        /// <summary>
        /// Table id from the constructor; every query filters TBTableList on it.
        /// </summary>
        private string id_ = "";
        private IContainer components = null;

        public SetState(string id)
        {
            InitializeComponent();
            id_ = id;
        }
        //载入
        private void SetState_Load(object sender, EventArgs e)
        {
            try
            {
                // A state code other than 1 or 4 matches no CASE branch, so the column is null and
                // the label shows an empty string.
                strCom = @"SELECT tableName0,CASE TableState WHEN 1 THEN '可用' WHEN 4 THEN '故障' END TableState FROM TBTableList WHERE TableID='" + (id_ ?? "").Replace("'", "''") + "'";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count == 0)
                {
                    ShowMsg("餐台信息有误！");
                    // Disabling the toolbar blocks both update buttons when the id has no row.
                    toolStrip1.Enabled = false;
                    txtSate.Text = "";
                    return;
                }
                txtID.Text = dt.Rows[0]["tableName0"].ToString();
                txtSate.Text = dt.Rows[0]["TableState"].ToString();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        // 可用
        private void btnState1_Click(object sender, EventArgs e)
        {
            // When LOGIN_GUBUM is 0 or 2 the update is refused; only this button checks it.
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
            }
            else
            {
                try
                {
                    strCom = @"UPDATE TBTableList SET TableState=1 WHERE  TableID='" + (id_ ?? "").Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    // The label is set from the constant rather than read again from the database.
                    txtSate.Text = "可用";
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
            }
        }
        // 故障
        private void btnState2_Click(object sender, EventArgs e)
        {
            try
            {
                // Code 4 is the value the load query shows as 故障.
                strCom = @"UPDATE TBTableList SET TableState=4 WHERE  TableID='" + (id_ ?? "").Replace("'", "''") + "'";
                SqlHelper.ExecuteNonQuery(strCom);
                txtSate.Text = "故障";
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetState));
            this.lbID = new Label();
            this.lbState = new Label();
            this.imageList1 = new ImageList(this.components);
            this.toolStrip1 = new ToolStrip();
            this.btnState1 = new ToolStripButton();
            this.btnState2 = new ToolStripButton();
            this.txtID = new Label();
            this.txtSate = new Label();
            this.label4 = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbID
            // 
            this.lbID.BackColor = Color.Transparent;
            this.lbID.Location = new Point(12, 14);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(80, 24);
            this.lbID.TabIndex = 156;
            this.lbID.Text = "餐台号码：";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbState
            // 
            this.lbState.BackColor = Color.Transparent;
            this.lbState.Location = new Point(12, 48);
            this.lbState.Name = "lbState";
            this.lbState.Size = new Size(80, 24);
            this.lbState.TabIndex = 157;
            this.lbState.Text = "当前状态：";
            this.lbState.TextAlign = ContentAlignment.MiddleRight;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "CState1.jpg");
            this.imageList1.Images.SetKeyName(1, "CState2.jpg");
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(60, 60);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnState1,
            this.btnState2});
            this.toolStrip1.Location = new Point(35, 85);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new Size(219, 67);
            this.toolStrip1.TabIndex = 158;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnState1
            // 
            this.btnState1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnState1.Image = TortaVo.Properties.Resources.CState1;
            this.btnState1.ImageTransparentColor = Color.Magenta;
            this.btnState1.Margin = new Padding(5, 1, 5, 2);
            this.btnState1.Name = "btnState1";
            this.btnState1.Size = new Size(64, 64);
            this.btnState1.Text = "顾客开单";
            this.btnState1.Click += new EventHandler(this.btnState1_Click);
            // 
            // btnState2
            // 
            this.btnState2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnState2.Image = TortaVo.Properties.Resources.CState2;
            this.btnState2.ImageTransparentColor = Color.Magenta;
            this.btnState2.Margin = new Padding(40, 1, 5, 2);
            this.btnState2.Name = "btnState2";
            this.btnState2.Size = new Size(64, 64);
            this.btnState2.Text = "增加消费";
            this.btnState2.Click += new EventHandler(this.btnState2_Click);
            // 
            // txtID
            // 
            this.txtID.AutoSize = true;
            this.txtID.ForeColor = SystemColors.ActiveCaption;
            this.txtID.Location = new Point(98, 20);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(35, 12);
            this.txtID.TabIndex = 159;
            this.txtID.Text = "TB001";
            // 
            // txtSate
            // 
            this.txtSate.AutoSize = true;
            this.txtSate.ForeColor = SystemColors.ActiveCaption;
            this.txtSate.Location = new Point(98, 54);
            this.txtSate.Name = "txtSate";
            this.txtSate.Size = new Size(35, 12);
            this.txtSate.TabIndex = 160;
            this.txtSate.Text = "TB001";
            // 
            // label4
            // 
            this.label4.Location = new Point(24, 150);
            this.label4.Name = "label4";
            this.label4.Size = new Size(238, 10);
            this.label4.TabIndex = 161;
            // 
            // SetState
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(256, 161);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSate);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.lbID);
            this.Name = "SetState";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "状态设置";
            this.Load += new EventHandler(this.SetState_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
