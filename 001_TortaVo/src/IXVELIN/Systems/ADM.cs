using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Systems
{
    /// <summary>
    /// 客显广告管理：维护客显窗口（AD）轮流显示的广告图片（TBAD，按 id 顺序显示）。
    /// 添加图片文件、删除、上移/下移（交换相邻两条的 id）。
    /// </summary>
    public class ADM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnDel;
        private ToolStripButton btnUp;
        private ToolStripButton btnDown;
        private DataGridView gvAD;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn OrderNo;
        private DataGridViewTextBoxColumn Size0;
        private PictureBox imgAD;

        public ADM()
        {
            InitializeComponent();
        }

        private void ADM_Load(object sender, EventArgs e)
        {
            try
            {
                GetADInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取广告图片列表
        /// </summary>
        private void GetADInfo()
        {
            strCom = "SELECT id,(SELECT COUNT(*) FROM TBAD b WHERE b.id<=TBAD.id) OrderNo,LENGTH(nm)/1024+1 Size0 FROM TBAD ORDER BY id";
            gvAD.DataSource = SqlHelper.ExecuteTables(strCom);
            btnDel.Enabled = gvAD.Rows.Count > 0;
            btnUp.Enabled = gvAD.Rows.Count > 1;
            btnDown.Enabled = gvAD.Rows.Count > 1;
            gvAD_SelectionChanged(null, null);
        }

        /// <summary>
        /// 预览当前选中的广告图片
        /// </summary>
        private void gvAD_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                Image old = imgAD.Image;
                imgAD.Image = null;
                if (old != null) old.Dispose();
                if (gvAD.CurrentRow == null) return;
                object nm = SqlHelper.ExecuteScalar("SELECT nm FROM TBAD WHERE id=@id", new GPParameter("@id", gvAD.CurrentRow.Cells["id"].Value));
                if (nm is byte[])
                {
                    imgAD.Image = Image.FromStream(new MemoryStream((byte[])nm));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                ofd.Multiselect = true;
                if (ofd.ShowDialog() != DialogResult.OK) return;
                foreach (string file in ofd.FileNames)
                {
                    byte[] nm = File.ReadAllBytes(file);
                    // 不是图片的文件在这里报错，不存入广告表
                    using (Image img = Image.FromStream(new MemoryStream(nm))) { }
                    SqlHelper.ExecuteNonQuery("INSERT INTO TBAD (nm,flg) VALUES (@nm,'0')", new GPParameter("@nm", nm));
                }
                ShowMsg("广告图片添加成功！");
                GetADInfo();
                gvAD.CurrentCell = gvAD.Rows[gvAD.Rows.Count - 1].Cells["OrderNo"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvAD.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的广告图片！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前广告图片吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SqlHelper.ExecuteNonQuery("DELETE FROM TBAD WHERE id=@id", new GPParameter("@id", gvAD.CurrentRow.Cells["id"].Value));
                    ShowMsg("广告图片删除成功！");
                    GetADInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 上移/下移：与上一条或下一条交换顺序（AD 按 id 显示，所以交换两条的 id）
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            try
            {
                int step = sender == btnUp ? -1 : 1;
                if (gvAD.CurrentRow == null) return;
                int idx = gvAD.CurrentRow.Index + step;
                if (idx < 0 || idx >= gvAD.Rows.Count) return;
                GPParameter[] gP = new GPParameter[2];
                gP[0] = new GPParameter("@ID1", gvAD.CurrentRow.Cells["id"].Value);
                gP[1] = new GPParameter("@ID2", gvAD.Rows[idx].Cells["id"].Value);
                using (GPConnection conn = new GPConnection())
                {
                    using (GPTransaction tran = new GPTransaction(conn))
                    {
                        SqlHelper.ExecuteNonQuery(tran, "UPDATE TBAD SET id=-1 WHERE id=@ID1;UPDATE TBAD SET id=@ID1 WHERE id=@ID2;UPDATE TBAD SET id=@ID2 WHERE id=-1", gP);
                        tran.Commit();
                    }
                }
                GetADInfo();
                gvAD.CurrentCell = gvAD.Rows[idx].Cells["OrderNo"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.btnUp = new ToolStripButton();
            this.btnDown = new ToolStripButton();
            this.gvAD = new DataGridView();
            this.id = new DataGridViewTextBoxColumn();
            this.OrderNo = new DataGridViewTextBoxColumn();
            this.Size0 = new DataGridViewTextBoxColumn();
            this.imgAD = new PictureBox();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvAD)).BeginInit();
            this.SuspendLayout();
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 45);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnDel, this.btnUp, this.btnDown });
            this.tsBtn0.Location = new Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(300, 70);
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = TortaVo.Properties.Resources.btnNew00;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "添加广告图片";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = TortaVo.Properties.Resources.btnDel00;
            this.btnDel.Margin = new Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "删除广告图片";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.btnUp.Margin = new Padding(5, 1, 0, 20);
            this.btnUp.Name = "btnUp";
            this.btnUp.Text = "上移";
            this.btnUp.Click += new EventHandler(this.btnMove_Click);
            this.btnDown.Margin = new Padding(5, 1, 0, 20);
            this.btnDown.Name = "btnDown";
            this.btnDown.Text = "下移";
            this.btnDown.Click += new EventHandler(this.btnMove_Click);
            this.gvAD.AllowUserToAddRows = false;
            this.gvAD.AllowUserToDeleteRows = false;
            this.gvAD.AutoGenerateColumns = false;
            this.gvAD.BackgroundColor = Color.AliceBlue;
            this.gvAD.Columns.AddRange(new DataGridViewColumn[] { this.id, this.OrderNo, this.Size0 });
            this.gvAD.Location = new Point(5, 60);
            this.gvAD.MultiSelect = false;
            this.gvAD.Name = "gvAD";
            this.gvAD.ReadOnly = true;
            this.gvAD.RowHeadersVisible = false;
            this.gvAD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvAD.Size = new Size(200, 373);
            this.gvAD.SelectionChanged += new EventHandler(this.gvAD_SelectionChanged);
            this.id.DataPropertyName = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "顺序";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.Width = 80;
            this.Size0.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Size0.DataPropertyName = "Size0";
            this.Size0.HeaderText = "大小(KB)";
            this.Size0.Name = "Size0";
            this.imgAD.BorderStyle = BorderStyle.FixedSingle;
            this.imgAD.Location = new Point(210, 60);
            this.imgAD.Name = "imgAD";
            this.imgAD.Size = new Size(480, 373);
            this.imgAD.SizeMode = PictureBoxSizeMode.Zoom;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(695, 438);
            this.Controls.Add(this.imgAD);
            this.Controls.Add(this.gvAD);
            this.Controls.Add(this.tsBtn0);
            this.Name = "ADM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "客显广告管理";
            this.Load += new EventHandler(this.ADM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvAD)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
