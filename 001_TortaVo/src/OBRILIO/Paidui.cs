using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 排队叫号：按桌型取号（A小桌、B中桌、C大桌）并打印排队单，叫号时语音播报号码，入座或过号后移出队列。
    /// 队列保存在本次运行期间。
    /// </summary>
    public class Paidui : BaseForm
    {
        private Button btnA;
        private Button btnB;
        private Button btnC;
        private ListBox listQueue;
        private Button btnCall;
        private Button btnDel;
        private Button btnClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 等候中的号码
        /// </summary>
        private static List<string> queue = new List<string>();
        /// <summary>
        /// 各桌型已发的号（A、B、C）
        /// </summary>
        private static int[] lastNo = new int[3];

        public Paidui()
        {
            InitializeComponent();
            listQueue.Items.AddRange(queue.ToArray());
        }

        private void btnTake_Click(object sender, EventArgs e)
        {
            int idx = sender == btnA ? 0 : (sender == btnB ? 1 : 2);
            lastNo[idx]++;
            string no = "ABC".Substring(idx, 1) + lastNo[idx].ToString("000");
            int before = 0;
            foreach (string q in queue)
            {
                if (q.Substring(0, 1) == no.Substring(0, 1)) before++;
            }
            queue.Add(no);
            listQueue.Items.Add(no);
            try
            {
                PrintTag pt = new PrintTag();
                pt.title = ParamInfo.SHOP_NM + " 排队单";
                pt.rp = new string[] { "排队号码：" + no + "（" + ((Button)sender).Text + "）", "前面还有" + before.ToString() + "桌" };
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(pt.PrintPaiduiTag);
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("排队单打印失败：" + ex.Message);
            }
        }

        private void btnCall_Click(object sender, EventArgs e)
        {
            if (listQueue.SelectedItem == null)
            {
                ShowMsg("请选择要叫的号码！");
                return;
            }
            GlovalFunction.PalyYin(Convert.ToInt32(listQueue.SelectedItem.ToString().Substring(1)).ToString());
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (listQueue.SelectedItem == null)
            {
                ShowMsg("请选择入座或过号的号码！");
                return;
            }
            queue.Remove(listQueue.SelectedItem.ToString());
            listQueue.Items.Remove(listQueue.SelectedItem);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnA = new System.Windows.Forms.Button();
            this.btnB = new System.Windows.Forms.Button();
            this.btnC = new System.Windows.Forms.Button();
            this.listQueue = new System.Windows.Forms.ListBox();
            this.btnCall = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnA
            // 
            this.btnA.Location = new System.Drawing.Point(12, 12);
            this.btnA.Name = "btnA";
            this.btnA.Size = new System.Drawing.Size(100, 40);
            this.btnA.TabIndex = 0;
            this.btnA.Text = "小桌(1-4人)";
            this.btnA.UseVisualStyleBackColor = true;
            this.btnA.Click += new System.EventHandler(this.btnTake_Click);
            // 
            // btnB
            // 
            this.btnB.Location = new System.Drawing.Point(118, 12);
            this.btnB.Name = "btnB";
            this.btnB.Size = new System.Drawing.Size(100, 40);
            this.btnB.TabIndex = 1;
            this.btnB.Text = "中桌(5-8人)";
            this.btnB.UseVisualStyleBackColor = true;
            this.btnB.Click += new System.EventHandler(this.btnTake_Click);
            // 
            // btnC
            // 
            this.btnC.Location = new System.Drawing.Point(224, 12);
            this.btnC.Name = "btnC";
            this.btnC.Size = new System.Drawing.Size(100, 40);
            this.btnC.TabIndex = 2;
            this.btnC.Text = "大桌(9人以上)";
            this.btnC.UseVisualStyleBackColor = true;
            this.btnC.Click += new System.EventHandler(this.btnTake_Click);
            // 
            // listQueue
            // 
            this.listQueue.Font = new System.Drawing.Font("宋体", 14F);
            this.listQueue.ItemHeight = 19;
            this.listQueue.Location = new System.Drawing.Point(12, 62);
            this.listQueue.Name = "listQueue";
            this.listQueue.Size = new System.Drawing.Size(206, 194);
            this.listQueue.TabIndex = 3;
            // 
            // btnCall
            // 
            this.btnCall.Location = new System.Drawing.Point(224, 62);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(100, 40);
            this.btnCall.TabIndex = 4;
            this.btnCall.Text = "叫号";
            this.btnCall.UseVisualStyleBackColor = true;
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(224, 108);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(100, 40);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "入座/过号";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(224, 216);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 40);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Paidui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 268);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnCall);
            this.Controls.Add(this.listQueue);
            this.Controls.Add(this.btnC);
            this.Controls.Add(this.btnB);
            this.Controls.Add(this.btnA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Paidui";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "排队叫号";
            this.ResumeLayout(false);
        }
    }
}
