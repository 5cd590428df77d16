/*
 * A WinForms dialog that sets whether a shop is a standalone store, a chain head store or a
 * branch, and sends that choice to a remote service. On load it fills the first combo box, posts
 * the shop's VPN_ID to GetChainInfo and splits the reply on '≌' into arrData. getSubInfo then
 * fills the second combo box from arrData, with either a sync-menu choice or a list of head
 * stores. The save button joins the choices into a '≌'-separated string for SetChainInfo and, on
 * an empty reply, writes the chain type into the local TBSystemConfig table. When networking is
 * off or no data comes back, the panel is hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.OBRILIO;

namespace TortaVo.IXVELIN.Wang
{
	/// <summary>
	/// Chain 的摘要说明。
	/// </summary>
	public class Chain : TortaVo.Common.Controls.BaseForm
	{
        /// <summary>
        /// Fields of the GetChainInfo reply: [0] is the head store id, where "0" selects not chain;
        /// [1] is the sync flag used as a combo index; [2] is a '≡'-separated list of id⊥name
        /// pairs. It stays null if the request fails.
        /// </summary>
        private string[] arrData;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb1;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.ComboBox cmb2;
        private TortaVo.Common.Controls.ImageButton imageButton2;
        private System.Windows.Forms.LinkLabel linkLabel2;
        /// <summary>
        /// Sits over label2, lbMsg and linkLabel3, so hiding it reveals those messages.
        /// </summary>
        private System.Windows.Forms.Panel pnl;
        private LinkLabel linkLabel3;
        private Label lbMsg;
        private Label label2;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public Chain()
		{
			InitializeComponent();
		}

        private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page in the default browser, with the address built from
            // ParamInfo.HTTPS and the MSW_IP app setting.
            System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationManager.AppSettings["MSW_IP"].ToString() + "/Zalnotia/Instructions?menuflg=5007");
        }

        private void Chain_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("id");
            dt.Columns.Add(dc);
            dc = new DataColumn("txt");
            dt.Columns.Add(dc);

            // Row ids 0, 1 and 2 equal cmb1's indexes, and the rest of the form uses those indexes
            // directly as the chain type.
            DataRow dr = dt.NewRow();
            dr["id"] = "0";
            dr["txt"] = "不是连锁店";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = "1";
            dr["txt"] = "我家是总店";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = "2";
            dr["txt"] = "我家是分店";
            dt.Rows.Add(dr);

            cmb1.DataSource = dt;
            cmb1.DisplayMember = "txt";
            cmb1.ValueMember = "id";
            cmb1.SelectedIndex = 0;

            // Uses the same LOGIN_GUBUM test as linkLabel3_LinkClicked, so the link text matches
            // the dialog it opens.
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                linkLabel3.Text = "申请认证";
            }
            else
            {
                linkLabel3.Text = "网络认证";
            }

            if (ParamInfo.PING_YN == "0" || ParamInfo.VPN_ID.Trim() == "")//屏蔽网络功能
            {
                pnl.Visible = false;
            }
            else
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("var_data", ParamInfo.VPN_ID);
                try
                {
                    string m = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationManager.AppSettings["MSW_IP"].ToString() + "/Shops/Zalnotia/GetChainInfo/0");
                    // Example: the reply "A≌1≌A⊥Shop" gives arrData {"A", "1", "A⊥Shop"}.
                    arrData = m.Split('≌');
                }
                catch (Exception)
                {
                    MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + ConfigurationManager.AppSettings["SEVICE_TEL"].ToString());
                }
                // Covers both a failed request, where arrData is still null, and an empty first
                // field.
                if (arrData == null || arrData[0] == "")
                {
                    pnl.Visible = false;
                    return;
                }

                if (ParamInfo.CHAIN_MEM)
                {
                    if (arrData[0] == "0")
                    {
                        lb2.Visible = false;
                        cmb2.Visible = false;
                        cmb1.SelectedIndex = 0;
                    }
                    else
                    {
                        // The ids are compared case-insensitively; if the head store id is this
                        // shop's own VPN_ID, the shop is the head store.
                        if (arrData[0].ToUpper() == ParamInfo.VPN_ID.ToUpper())
                        {
                            getSubInfo(1);
                        }
                        else
                        {
                            getSubInfo(2);
                        }
                    }
                }
                else
                {
                    lb2.Visible = false;
                    cmb2.Visible = false;
                    cmb1.SelectedIndex = 0;
                }
            }
        }

        private void getSubInfo(int flg)
        {
            if (flg == 1)
            {
                // Changing the index raises cmb1_SelectedIndexChanged, which calls getSubInfo
                // again and makes lb2 and cmb2 visible. The nested call finds the index unchanged,
                // so it does not recurse further.
                cmb1.SelectedIndex = 1;

                DataTable dt = new DataTable();
                DataColumn dc = new DataColumn("id");
                dt.Columns.Add(dc);
                dc = new DataColumn("nm");
                dt.Columns.Add(dc);

                DataRow dr = dt.NewRow();
                dr[0] = "0";
                dr[1] = "不同步";
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr[0] = "1";
                dr[1] = "同步";
                dt.Rows.Add(dr);
                cmb2.DataSource = dt;
                cmb2.DisplayMember = "nm";
                cmb2.ValueMember = "id";
                // arrData[1] must parse to 0 or 1, the only indexes in this two-row list.
                cmb2.SelectedIndex = Convert.ToInt32(arrData[1]);
                lb2.Text = "是否同步菜单";
            }
            else
            {
                cmb1.SelectedIndex = 2;

                DataTable dt = new DataTable();
                DataColumn dc = new DataColumn("id");
                dt.Columns.Add(dc);
                dc = new DataColumn("nm");
                dt.Columns.Add(dc);

                DataRow dr = dt.NewRow();

                // Each '≡' entry is "id⊥name", so "A⊥One≡B⊥Two" yields the rows (A, One) and (B,
                // Two). An entry without '⊥' throws IndexOutOfRangeException.
                string[] arrjsg = arrData[2].Split('≡');
                for (int i = 0; i < arrjsg.Length; i++)
                {
                    dr = dt.NewRow();
                    dr[0] = arrjsg[i].Split('⊥')[0];
                    dr[1] = arrjsg[i].Split('⊥')[1];
                    dt.Rows.Add(dr);
                }

                cmb2.DataSource = dt;
                cmb2.DisplayMember = "nm";
                cmb2.ValueMember = "id";
                // Preselects the current head store by its id.
                cmb2.SelectedValue = arrData[0];
                lb2.Text = "请选择总店";
            }
        }

        private void cmb1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 needs no second choice, so the sub-controls are hidden.
            if (cmb1.SelectedIndex == 0)
            {
                lb2.Visible = false;
                cmb2.Visible = false;
            }
            else
            {
                getSubInfo(cmb1.SelectedIndex);
                lb2.Visible = true;
                cmb2.Visible = true;
            }
        }

        /// <summary>
        /// Builds "head≌sync≌own id" for SetChainInfo. Standalone sends 0≌0≌own, head store sends
        /// own≌sync index≌own, and branch sends the chosen head id upper-cased≌0≌own.
        /// </summary>
        private void imageButton2_Click(object sender, EventArgs e)
        {
            NameValueCollection nvc = new NameValueCollection();
            string data = "";
            if (cmb1.SelectedIndex == 0)
            {
                data = cmb1.SelectedIndex + "≌0≌" + ParamInfo.VPN_ID;
            }
            else if (cmb1.SelectedIndex == 1)
            {
                data = ParamInfo.VPN_ID + "≌" + cmb2.SelectedIndex + "≌" + ParamInfo.VPN_ID;
            }
            else
            {
                if (cmb2.Items.Count == 0 || cmb2.SelectedValue == null)
                {
                    MessageBox.Show("请选择总店信息！");
                    return;
                }

                data = cmb2.SelectedValue.ToString().ToUpper() + "≌0≌" + ParamInfo.VPN_ID;
            }
            nvc.Add("var_data", data);
            
            try
            {
                string m = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationManager.AppSettings["MSW_IP"].ToString() + "/Shops/Zalnotia/SetChainInfo/0");
                // An empty reply means success, and only then is IsChain set locally to cmb1's
                // index, so the local and remote settings change together. Any other text is the
                // server's message and is shown as is.
                if (m.Trim() == "")
                {
                    SqlHelper.ExecuteNonQuery("update TBSystemConfig set IsChain=" + cmb1.SelectedIndex);
                    MessageBox.Show("连锁店信息设定成功！");
                }
                else
                {
                    MessageBox.Show(m);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + ConfigurationManager.AppSettings["SEVICE_TEL"].ToString());
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Chain));
            this.label1 = new System.Windows.Forms.Label();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.lb2 = new System.Windows.Forms.Label();
            this.cmb2 = new System.Windows.Forms.ComboBox();
            this.imageButton2 = new TortaVo.Common.Controls.ImageButton();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.pnl = new System.Windows.Forms.Panel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.lbMsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "是否连锁店";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb1
            // 
            this.cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(118, 12);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(154, 20);
            this.cmb1.TabIndex = 1;
            this.cmb1.SelectedIndexChanged += new System.EventHandler(this.cmb1_SelectedIndexChanged);
            // 
            // lb2
            // 
            this.lb2.Location = new System.Drawing.Point(9, 58);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(103, 12);
            this.lb2.TabIndex = 2;
            this.lb2.Text = "是否连锁店";
            this.lb2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb2
            // 
            this.cmb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb2.FormattingEnabled = true;
            this.cmb2.Location = new System.Drawing.Point(118, 55);
            this.cmb2.Name = "cmb2";
            this.cmb2.Size = new System.Drawing.Size(154, 20);
            this.cmb2.TabIndex = 3;
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            this.imageButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageButton2.BackgroundImage")));
            this.imageButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageButton2.FlatAppearance.BorderSize = 0;
            this.imageButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.imageButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.imageButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageButton2.Font = new System.Drawing.Font("宋体", 9F);
            this.imageButton2.ForeColor = System.Drawing.Color.White;
            this.imageButton2.Location = new System.Drawing.Point(168, 107);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.Size = new System.Drawing.Size(104, 33);
            this.imageButton2.TabIndex = 162;
            this.imageButton2.Text = "保  存";
            this.imageButton2.UseVisualStyleBackColor = true;
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(10, 128);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(89, 12);
            this.linkLabel2.TabIndex = 164;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "什么是连锁店？";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.cmb1);
            this.pnl.Controls.Add(this.linkLabel2);
            this.pnl.Controls.Add(this.label1);
            this.pnl.Controls.Add(this.lb2);
            this.pnl.Controls.Add(this.imageButton2);
            this.pnl.Controls.Add(this.cmb2);
            this.pnl.Location = new System.Drawing.Point(2, 2);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(297, 167);
            this.pnl.TabIndex = 165;
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel3.Location = new System.Drawing.Point(98, 145);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(70, 12);
            this.linkLabel3.TabIndex = 167;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "怎么申请？";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(22, 99);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(135, 15);
            this.lbMsg.TabIndex = 166;
            this.lbMsg.Text = "不能使用此功能！";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(22, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 15);
            this.label2.TabIndex = 168;
            this.label2.Text = "因未申请网络认证";
            // 
            // Chain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 171);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.lbMsg);
            this.Name = "Chain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "连锁店管理";
            this.Load += new System.EventHandler(this.Chain_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the same test Chain_Load applies when it sets this link's text.
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                new BuyService().ShowDialog();
            }
            else
            {
                new Register().ShowDialog();
            }
        }
		#endregion
	}
}
