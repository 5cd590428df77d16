/*
 * A dialog with two modes, chosen by a constructor flag: flag 1 changes a takeaway order's state,
 * and any other value rates the runner. On load it reads the order's States from TBWaimaiList and
 * offers only the changes allowed from that state, or four rating words. On confirm the choice
 * goes to the cloud service as ≌-separated text in the var_data field. An "OK" reply closes the
 * dialog with DialogResult.OK, and in state mode it first writes the new state locally.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.Properties;
using System.Collections.Specialized;
namespace TortaVo.OBRILIO
{
    public class PaotuiListS : BaseForm
    {
        private ImageButton btnOK;
        private ComboBox comboBox1;
        private Label label1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Flag value 1 selects state-change mode. The parameterless constructor keeps it, so that
        /// form starts in state-change mode with an empty order id.
        /// </summary>
        int flg = 1;
        /// <summary>
        /// This is the order guid. SQL uses it with quotes doubled, and the cloud payload uses it
        /// unchanged.
        /// </summary>
        string id="";
        public PaotuiListS()
        {
            InitializeComponent();
        }
        public PaotuiListS(int flg_,string id_)
        {
            InitializeComponent();
            flg = flg_;
            id = id_;
        }

        private void PaotuiListS_Load(object sender, EventArgs e)
        {
            if (flg == 1)
            {
                string sqlstr = "select States from TBWaimaiList where guid = '" + (id ?? "").Replace("'", "''") + "'";
                object ob = SqlHelper.ExecuteScalar(sqlstr);
                label1.Text = "修改状态";
                // State 0 allows only cancel, 1 allows finish or cancel, 2 and 3 allow only
                // finish, and 4 allows only cancel. Any other value leaves the list empty, so
                // confirming stops at the empty-selection check.
                if(ob.ToString()=="0")
                {
                    comboBox1.Items.Add("取消订单");
                }
                else if (ob.ToString() == "1")
                {
                    comboBox1.Items.Add("结束送餐");
                    comboBox1.Items.Add("取消订单");
                }
                else if (ob.ToString() == "2")
                {
                    comboBox1.Items.Add("结束送餐");
                }
                else if (ob.ToString() == "3")
                {
                    comboBox1.Items.Add("结束送餐");
                }
                else if (ob.ToString() == "4")
                {
                    comboBox1.Items.Add("取消订单");
                    
                }

                
            }
            else
            {
                // Rating mode never reads the order row. It offers a fixed four-step scale.
                label1.Text = "评价跑腿";
                comboBox1.Items.Add("很好");
                comboBox1.Items.Add("好");
                comboBox1.Items.Add("差");
                comboBox1.Items.Add("很差");
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty selection returns before any database or network call.
            if (comboBox1.Text.Trim() == "")
            {
                MessageBox.Show("请选择要设定的选择项！");
                return;
            }
            if(flg==1)
            {
                string sqlstr = "select States from TBWaimaiList where guid = '" + (id ?? "").Replace("'", "''") + "'";
                object ob = SqlHelper.ExecuteScalar(sqlstr);
                // The state is read again at confirm time. If it is already 3 or 4, the success
                // message shows but no call or write is made, and the dialog stays open.
                if (ob.ToString() == "3" || ob.ToString() == "4")
                {
                    MessageBox.Show("状态修改成功！");
                    return;
                }
                // The new state is 3 for finishing delivery and 4 for cancelling.
                string sss = "3";
                if(comboBox1.Text=="取消订单")
                {
                    sss = "4";
                }
                try
                {
                    NameValueCollection nvcol = new NameValueCollection();
                    // For example, cancelling order abc sends "abc≌4".
                    string strdata = id + "≌" + sss;
                    nvcol.Add("var_data", strdata);
                    // The URL is ParamInfo.HTTPS, then the MSW_IP app setting, then the endpoint
                    // path.
                    string strRes = LoadingYun(nvcol, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/WeChat/ChangeQiangdan/0");
                    // The local row changes only after the cloud replies "OK", so a rejected
                    // change leaves both sides as they were.
                    if (strRes == "OK")
                    {
                        // sss can only be "3" or "4", so only the id needs its quotes doubled.
                        SqlHelper.ExecuteNonQuery("update TBWaimaiList set states='"+sss+"' where guid='"+(id ?? "").Replace("'", "''")+"'");
                        MessageBox.Show("状态修改成功！");
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("状态修改过程中发生异常：" + strRes);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception lands here with the same message, including a missing MSW_IP
                    // setting, which makes ToString throw.
                    MessageBox.Show("云端服务器连接失败,未能状态修改！");
                }

            }
            else
            {
                // The words map to scores: 很好 is 2, 好 is 1, 差 is -1 and 很差 is -2. The initial 0
                // stays only for text outside these four.
                string mydata = "0";
                if (comboBox1.Text == "很好")
                {
                    mydata = "2";
                }
                else if (comboBox1.Text == "好")
                {
                    mydata = "1";
                }
                else if (comboBox1.Text == "差")
                {
                    mydata = "-1";
                }
                else if (comboBox1.Text == "很差")
                {
                    mydata = "-2";
                }
                try
                {
                    NameValueCollection nvcol = new NameValueCollection();

                    // For example, rating order abc as 差 sends "abc≌-1≌" followed by the shop id.
                    string strdata = id + "≌" + mydata + "≌" + ParamInfo.SHOP_ID;
                    nvcol.Add("var_data", strdata);
                    string strRes = LoadingYun(nvcol, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/WeChat/PingjiaPaotui/0");
                    if (strRes == "OK")
                    {
                        MessageBox.Show("评价跑腿成功！");
                        // Only a successful reply closes the dialog. On a failed reply it stays
                        // open, so the user can try again.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("评价跑腿过程中发生异常：" + strRes);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("云端服务器连接失败,未能评价跑腿！");
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaotuiListS));
            this.btnOK = new ImageButton();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            base.SuspendLayout();
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImage = (Image)resources.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(299, 55);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(86, 29);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(130, 60);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(140, 20);
            this.comboBox1.TabIndex = 6;
            this.label1.Location = new Point(12, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(107, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(418, 131);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.comboBox1);
            base.Controls.Add(this.btnOK);
            base.Name = "PaotuiListS";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PaotuiListS";
            base.Load += new EventHandler(this.PaotuiListS_Load);
            base.ResumeLayout(false);
        }

    }
}
