/*
 * Creates or edits one department row in TBPlace, and the id passed to the constructor chooses the
 * mode: an empty id means insert, and any other id loads and updates that row. On load the yes/no
 * combos are bound first, then the record is read into the fields, then the printer and delivery
 * combos are built. Only after that does isF let changes to cmbFront or cmbConsume rebuild the
 * print lists. Saving validates the text fields, maps each yes/no combo to "1" or "0" by its
 * selected index, and runs a parameterized INSERT or UPDATE through SqlHelper. Enter in each input
 * moves focus along a fixed chain that ends at the save button.
 */
namespace TortaVo.IXVELIN.BaseInfo
{
    using TortaVo;
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// strCom and ShowMsg are not declared in this class; they come from BaseForm.
    /// </summary>
    public class PlaceS : BaseForm
    {
        private ComboBox cmbConsume;
        private ComboBox cmbFront;
        private ComboBox cmbPrint0;
        private ComboBox cmbPrint1;
        private ComboBox cmbStock;
        private System.ComponentModel.IContainer components = null;
        private Button btnDelivery;
        private ImageButton btnSave;
        private Label lbConsume;
        private Label lbFront;
        private Label lbID;
        private Label lbName0;
        private Label lbName1;
        private Label lbOrder;
        private Label lbPrint0;
        private Label lbPrint1;
        private Label lbStock;
        private TextBox txtName0;
        private TextBox txtName1;
        private NumTextBox txtID;
        private NumTextBox txtOrder;
        /// <summary>
        /// Stays 0 while PlaceS_Load binds data and sets selections, so the SelectedIndexChanged
        /// handlers do not call GetPrintInfo during loading. It becomes 1 only when loading
        /// finishes; if GetListInfo throws, it stays 0 and combo changes never rebuild the print
        /// lists.
        /// </summary>
        private int isF = 0;

        // 变量定义
        // ,id_ 编码

        private string id_ = "";

        /// <summary>
        /// id is the PlaceID to edit, and an empty string puts the form in create mode. The fields
        /// are filled later in PlaceS_Load, not here.
        /// </summary>
        public PlaceS(string id) 
        {
            this.InitializeComponent(); 

            id_ = id;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens DeliveryM modally, then rebuilds the printer and delivery lists so entries added
        /// there can appear. The text of every DialogResult value is non-blank, so the rebuild runs
        /// after each close.
        /// </summary>
        private void btnDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                DeliveryM mDelivery = new DeliveryM();
                if (mDelivery.ShowDialog().ToString().Trim() != "")
                {
                    GetPrintInfo();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Together with MouseMove, this swaps between the two resource images, so the small add
        /// button shows a hover state while the pointer is over it.
        /// </summary>
        private void btnDelivery_MouseLeave(object sender, EventArgs e)
        {
            btnDelivery.BackgroundImage = Properties.Resources.subAdd0;
        }

        private void btnDelivery_MouseMove(object sender, MouseEventArgs e)
        {
            btnDelivery.BackgroundImage = Properties.Resources.subAdd1;
        }

        // 保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order and stop at the first failure, focusing the field to fix.
                // The designer limits txtID to 2 characters.
                if (txtID.Text.Trim() == "")
                {
                    ShowMsg("请输入部门代码(只能输入2位的数字)！");
                    txtID.Focus();
                    return;
                }
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入部门中文名称！");
                    txtName0.Focus();
                    return;
                }
                // PlaceName1 falls back to the main name. txtName1 is hidden, and
                // txtName0_TextChanged normally keeps it in step anyway.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                // A blank order defaults to 1, the same value GetPlaceInfo puts into a new form.
                if (txtOrder.Text.Trim() == "")
                {
                    txtOrder.Text = "1";
                }

                // Nine parameters in the column order of the SQL below; both branches fill every
                // slot before executing.
                GPParameter[] gpParam = new GPParameter[9];
                // 有编码更新 无新建
                if (id_.Trim() == "")
                {
                    // Duplicate check before insert, with quotes in the typed code doubled for the
                    // SQL literal. For example, a count of 1 for code 05 stops the save with a
                    // message, and nothing is written.
                    strCom = "SELECT COUNT(*) FROM TBPlace WHERE PlaceID='" + txtID.Text.Trim().Replace("'", "''") + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom).ToString()) > 0)
                    {
                        ShowMsg("此编号已经使用，请设定其它编号！");
                        return;
                    }

                    gpParam[0] = new GPParameter("PlaceID", txtID.Text);
                    gpParam[1] = new GPParameter("PlaceName0", txtName0.Text);
                    gpParam[2] = new GPParameter("PlaceName1", txtName1.Text);
                    // Index 0 of each yes/no combo is stored as "1" and any other index as "0".
                    // This relies on the row order returned by the YesNo query in GetListInfo, and
                    // GetPlaceInfo applies the reverse mapping.
                    if (cmbFront.SelectedIndex == 0)
                    {
                        gpParam[3] = new GPParameter("IsFront", "1");
                    }
                    else
                    {
                        gpParam[3] = new GPParameter("IsFront", "0");
                    }
                    if (cmbStock.SelectedIndex == 0)
                    {
                        gpParam[4] = new GPParameter("IsStock", "1");
                    }
                    else
                    {
                        gpParam[4] = new GPParameter("IsStock", "0");
                    }
                    // When consume is not index 0, the printer settings are cleared: Print0
                    // becomes empty and DeliveryID becomes "0", the value of the 没有传菜部 row that
                    // GetPrintInfo adds.
                    if (cmbConsume.SelectedIndex == 0)
                    {
                        gpParam[5] = new GPParameter("IsConsume", "1");
                        // Print0 stores the display text, not the PrintID. The built 本地打印 row and
                        // every installed printer share PrintID "0", so only the text tells them
                        // apart, and GetPrintInfo restores the choice by text.
                        gpParam[6] = new GPParameter("Print0", cmbPrint0.Text);
                        gpParam[7] = new GPParameter("DeliveryID", cmbPrint1.SelectedValue);
                    }
                    else
                    {
                        gpParam[5] = new GPParameter("IsConsume", "0");
                        gpParam[6] = new GPParameter("Print0", "");
                        gpParam[7] = new GPParameter("DeliveryID", "0");
                    }
                    gpParam[8] = new GPParameter("OrderID", txtOrder.Text);
                    strCom = "INSERT INTO TBPlace ";
                    strCom += "(PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID)";
                    strCom += "VALUES(@PlaceID,@PlaceName0,@PlaceName1,@IsFront,@IsStock,@IsConsume,@Print0,@DeliveryID,@OrderID)";
                    SqlHelper.ExecuteNonQuery(strCom, gpParam);
                    ShowMsg("部门信息新建成功！");
                    // id_ is still empty here, so GetPlaceInfo clears the code, names and order
                    // for another entry while the form stays open. The yes/no and printer combos
                    // keep their current selections.
                    GetPlaceInfo();
                }
                else
                {
                    // The update is keyed on id_ rather than the text box, which GetPlaceInfo
                    // disables in edit mode.
                    gpParam[0] = new GPParameter("PlaceID", id_);
                    gpParam[1] = new GPParameter("PlaceName0", txtName0.Text);
                    gpParam[2] = new GPParameter("PlaceName1", txtName1.Text);
                    if (cmbFront.SelectedIndex == 0)
                    {
                        gpParam[3] = new GPParameter("IsFront", "1");
                    }
                    else
                    {
                        gpParam[3] = new GPParameter("IsFront", "0");
                    }
                    if (cmbStock.SelectedIndex == 0)
                    {
                        gpParam[4] = new GPParameter("IsStock", "1");
                    }
                    else
                    {
                        gpParam[4] = new GPParameter("IsStock", "0");
                    }
                    if (cmbConsume.SelectedIndex == 0)
                    {
                        gpParam[5] = new GPParameter("IsConsume", "1");
                        gpParam[6] = new GPParameter("Print0", cmbPrint0.Text);
                        gpParam[7] = new GPParameter("DeliveryID", cmbPrint1.SelectedValue);
                    }
                    else
                    {
                        gpParam[5] = new GPParameter("IsConsume", "0");
                        gpParam[6] = new GPParameter("Print0", "");
                        gpParam[7] = new GPParameter("DeliveryID", "0");
                    }
                    gpParam[8] = new GPParameter("OrderID", txtOrder.Text);
                    strCom = "UPDATE TBPlace SET ";
                    strCom += "PlaceName0=@PlaceName0,PlaceName1=@PlaceName1,IsFront=@IsFront,IsStock=@IsStock,IsConsume=@IsConsume,Print0=@Print0,DeliveryID=@DeliveryID,OrderID=@OrderID";
                    strCom += " WHERE PlaceID=@PlaceID";
                    SqlHelper.ExecuteNonQuery(strCom, gpParam);
                    ShowMsg("部门信息修改成功！");
                    // Only the update path closes the form; the insert path leaves it open.
                    this.Close();
                }

            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// KeyChar 13 is carriage return (Enter). Each KeyPress handler here moves focus one step
        /// along the chain txtID, txtName0, txtName1, cmbStock, cmbFront, txtOrder, cmbConsume,
        /// cmbPrint0, cmbPrint1, btnSave.
        /// </summary>
        private void cmbConsume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbPrint0.Select();
            }
        }

        /// <summary>
        /// Rebuilds the print lists and their visibility when the consume choice changes, but only
        /// once isF shows that loading has finished.
        /// </summary>
        private void cmbConsume_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isF == 1)
                {
                    GetPrintInfo();
                }
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cmbFront_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtOrder.Select();
            }
        }

        /// <summary>
        /// A change here switches GetPrintInfo between the short printer list and the list that
        /// includes the installed printers.
        /// </summary>
        private void cmbFront_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isF == 1)
                {
                    GetPrintInfo();
                }
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cmbPrint0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbPrint1.Select();
            }
        }

        private void cmbPrint1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSave.Select();
            }
        }

        private void cmbStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbFront.Select();
            }
        }

        /// <summary>
        /// Binds cmbStock, cmbConsume and cmbFront to the YesNo rows of TBComboList.
        /// ParamInfo.LANGUAGE_FLAG is appended to the text column name, and the result is aliased
        /// back to ItemText. Errors are rethrown, so PlaceS_Load shows them and skips the later
        /// steps.
        /// </summary>
        private void GetListInfo()
        {
            try
            {
                strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='YesNo'";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // Each combo gets its own copy of the table. Binding all three to one DataTable
                // would give them a shared position in the form's BindingContext, so a choice in
                // one would change the others.
                cmbStock.DataSource = dt.Copy();
                cmbStock.DisplayMember = "ItemText";
                cmbStock.ValueMember = "ItemValue";

                cmbConsume.DataSource = dt.Copy();
                cmbConsume.DisplayMember = "ItemText";
                cmbConsume.ValueMember = "ItemValue";

                cmbFront.DataSource = dt.Copy();
                cmbFront.DisplayMember = "ItemText";
                cmbFront.ValueMember = "ItemValue";
            }
            catch (Exception E)
            {

                throw E;
            }
        }

        /// <summary>
        /// Fills the fields from the TBPlace row for id_, or clears them for a new record. In edit
        /// mode it also locks the code field and sets the visibility of the printer controls.
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {
                // Create mode enables txtID so a code can be typed; the combos are left as bound.
                if (id_ == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtOrder.Text = "1";
                }
                else
                {
                    // Quotes in id_ are doubled before it goes into the literal.
                    strCom = "SELECT * FROM TBPlace WHERE PlaceID='" + id_.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    // If no row is found, names and order are reset and the combos are left
                    // untouched, but the form stays in edit mode for id_.
                    if (dt.Rows.Count > 0)
                    {
                        txtName0.Text = dt.Rows[0]["PlaceName0"].ToString();
                        txtName1.Text = dt.Rows[0]["PlaceName1"].ToString();
                        if (dt.Rows[0]["IsFront"].ToString() == "1")
                        {
                            cmbFront.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbFront.SelectedIndex = 1;
                        }
                        if (dt.Rows[0]["IsStock"].ToString() == "1")
                        {
                            cmbStock.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbStock.SelectedIndex = 1;
                        }
                        if (dt.Rows[0]["IsConsume"].ToString() == "1")
                        {
                            cmbConsume.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbConsume.SelectedIndex = 1;
                        }
                        // These two selections apply to whatever lists are bound at the time. On
                        // first load, GetPrintInfo runs afterwards, rebinds both combos and
                        // reselects from the same stored row.
                        cmbPrint0.Text = dt.Rows[0]["Print0"].ToString();
                        cmbPrint1.SelectedValue = dt.Rows[0]["DeliveryID"].ToString();
                        txtOrder.Text = dt.Rows[0]["OrderID"].ToString();
                    }
                    else
                    {
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtOrder.Text = "1";
                    }
                    txtID.Text = id_;
                    txtID.Enabled = false;
                    // Record 01 gets its names and its cmbFront choice locked; its other fields
                    // stay editable.
                    if (id_ == "01")
                    {
                        txtName0.Enabled = false;
                        txtName1.Enabled = false;
                        cmbFront.Enabled = false;
                    }
                    // Printer controls are hidden for consume index 1; btnDelivery is not changed
                    // here.
                    if (cmbConsume.SelectedIndex == 1)
                    {
                        lbPrint0.Visible = false;
                        lbPrint1.Visible = false;
                        cmbPrint0.Visible = false;
                        cmbPrint1.Visible = false;
                    }
                    else
                    {
                        lbPrint0.Visible = true;
                        lbPrint1.Visible = true;
                        cmbPrint0.Visible = true;
                        cmbPrint1.Visible = true;
                    }
                }
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Rebuilds cmbPrint0 (printers) and cmbPrint1 (delivery) and restores their choices from
        /// the stored row. It then shows or hides the printer controls and btnDelivery according to
        /// the consume choice.
        /// </summary>
        private void GetPrintInfo()
        {
            try
            {
               
                DataTable dt;
                DataRow dr;
                // These defaults apply to a new record or a missing row. For an existing row the
                // stored values win, so unsaved picks in the two print combos are replaced
                // whenever the lists rebuild.
                string p0 = "不打印";
                string p1 = "0";
                if (id_ != "")
                {
                    DataTable t = SqlHelper.ExecuteTables("select * from tbPlace where PlaceID='" + id_.Replace("'", "''") + "'");
                    if (t.Rows.Count > 0)
                    {
                        p0 = t.Rows[0]["Print0"].ToString();
                        p1 = t.Rows[0]["DeliveryID"].ToString().Trim();
                    }
                }
                // With cmbFront at index 0 the printer list holds only the built rows; otherwise
                // the installed printers are appended.
                if (cmbFront.SelectedIndex == 0)
                {
                    // The query supplies the PrintID and PrintName columns that the built rows
                    // below fill.
                    strCom = "SELECT PrintID,PrintName FROM TBPrint WHERE PrintID=''";
                    dt = SqlHelper.ExecuteTables(strCom);
                    dr = dt.NewRow();
                    dr[0] = "0";
                    dr[1] = "本地打印";
                    // Both rows are inserted at index 0, so the later one ends up first. The list
                    // reads 不打印 (999999), then 本地打印 (0), then any queried rows.
                    dt.Rows.InsertAt(dr, 0);
                    dr = dt.NewRow();
                    dr[0] = "999999";
                    dr[1] = "不打印";
                    dt.Rows.InsertAt(dr, 0);
                    dt.AcceptChanges();
                    cmbPrint0.DataSource = dt;
                    cmbPrint0.DisplayMember = "PrintName";
                    cmbPrint0.ValueMember = "PrintID";
                    // Selects by display text, matching how btnSave_Click stores Print0.
                    cmbPrint0.Text = p0;

                    // The DeliveryID 0 row is put first, so a stored 0 or a new record selects it.
                    strCom = "SELECT DeliveryID,Name" + ParamInfo.LANGUAGE_FLAG + " Names FROM TBDelivery";
                    dt = SqlHelper.ExecuteTables(strCom);
                    dr = dt.NewRow();
                    dr[0] = "0";
                    dr[1] = "没有传菜部";
                    dt.Rows.InsertAt(dr, 0);
                    cmbPrint1.DataSource = dt;
                    cmbPrint1.DisplayMember = "Names";
                    cmbPrint1.ValueMember = "DeliveryID";
                    cmbPrint1.SelectedValue = p1;
                }
                else
                {
                        strCom = "SELECT PrintID,PrintName FROM TBPrint where PrintID=''";
                        dt = SqlHelper.ExecuteTables(strCom);
                        dr = dt.NewRow();
                        dr[0] = "0";
                        dr[1] = "本地打印";
                        dt.Rows.InsertAt(dr, 0);
                        dr = dt.NewRow();
                        dr[0] = "999999";
                        dr[1] = "不打印";
                        dt.Rows.InsertAt(dr, 0);
                        System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();
                        string strdefaultPrinter = p.PrinterSettings.PrinterName;
                        // Each printer installed on this machine is added by name with PrintID
                        // "0". For example, two installed printers give a four-row list after the
                        // two built rows.
                        foreach (string strPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                        {
                            //打印机赋值
                            dr = dt.NewRow();
                            dr[0] = "0";
                            dr[1] = strPrinter;
                            dt.Rows.Add(dr);
                        }
                        dt.AcceptChanges();
                        cmbPrint0.DataSource = dt.Copy();
                        cmbPrint0.DisplayMember = "PrintName";
                        cmbPrint0.ValueMember = "PrintID";
                        cmbPrint0.Text = p0;

                        strCom = "SELECT DeliveryID,Name" + ParamInfo.LANGUAGE_FLAG + " Names FROM TBDelivery";
                        dt = SqlHelper.ExecuteTables(strCom);
                        dr = dt.NewRow();
                        dr[0] = "0";
                        dr[1] = "没有传菜部";
                        dt.Rows.InsertAt(dr, 0);
                        cmbPrint1.DataSource = dt;
                        cmbPrint1.DisplayMember = "Names";
                        cmbPrint1.ValueMember = "DeliveryID";
                        cmbPrint1.SelectedValue = p1;
                   
                }
                // Consume index 1 hides both printer combos, their labels and btnDelivery; any
                // other index shows them.
                if (cmbConsume.SelectedIndex == 1)
                {
                    lbPrint0.Visible = false;
                    lbPrint1.Visible = false;
                    cmbPrint0.Visible = false;
                    cmbPrint1.Visible = false;
                    btnDelivery.Visible = false;
                }
                else
                {
                    lbPrint0.Visible = true;
                    lbPrint1.Visible = true;
                    cmbPrint0.Visible = true;
                    cmbPrint1.Visible = true;
                    btnDelivery.Visible = true;
                }
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Designer layout: creates and places the controls and wires every event handler in this
        /// form. txtName1 and lbName1 are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaceS));
            this.cmbConsume = new System.Windows.Forms.ComboBox();
            this.lbConsume = new System.Windows.Forms.Label();
            this.lbOrder = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.cmbStock = new System.Windows.Forms.ComboBox();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbStock = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.lbFront = new System.Windows.Forms.Label();
            this.cmbFront = new System.Windows.Forms.ComboBox();
            this.cmbPrint1 = new System.Windows.Forms.ComboBox();
            this.cmbPrint0 = new System.Windows.Forms.ComboBox();
            this.lbPrint1 = new System.Windows.Forms.Label();
            this.lbPrint0 = new System.Windows.Forms.Label();
            this.btnDelivery = new System.Windows.Forms.Button();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.txtOrder = new TortaVo.Common.Controls.NumTextBox();
            this.SuspendLayout();
            // 
            // cmbConsume
            // 
            this.cmbConsume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsume.FormattingEnabled = true;
            this.cmbConsume.Items.AddRange(new object[] {
            "58",
            "78"});
            this.cmbConsume.Location = new System.Drawing.Point(155, 158);
            this.cmbConsume.Name = "cmbConsume";
            this.cmbConsume.Size = new System.Drawing.Size(172, 20);
            this.cmbConsume.TabIndex = 6;
            this.cmbConsume.SelectedIndexChanged += new System.EventHandler(this.cmbConsume_SelectedIndexChanged);
            this.cmbConsume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbConsume_KeyPress);
            // 
            // lbConsume
            // 
            this.lbConsume.Location = new System.Drawing.Point(4, 160);
            this.lbConsume.Name = "lbConsume";
            this.lbConsume.Size = new System.Drawing.Size(145, 15);
            this.lbConsume.TabIndex = 69;
            this.lbConsume.Text = "是否出品";
            this.lbConsume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOrder
            // 
            this.lbOrder.Location = new System.Drawing.Point(4, 130);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new System.Drawing.Size(145, 15);
            this.lbOrder.TabIndex = 68;
            this.lbOrder.Text = "顺序号";
            this.lbOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(-56, 253);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(131, 15);
            this.lbName1.TabIndex = 65;
            this.lbName1.Text = "部门名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // cmbStock
            // 
            this.cmbStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStock.FormattingEnabled = true;
            this.cmbStock.Items.AddRange(new object[] {
            "58",
            "78"});
            this.cmbStock.Location = new System.Drawing.Point(155, 99);
            this.cmbStock.Name = "cmbStock";
            this.cmbStock.Size = new System.Drawing.Size(172, 20);
            this.cmbStock.TabIndex = 3;
            this.cmbStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStock_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 45);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 62;
            this.lbName0.Text = "部门名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStock
            // 
            this.lbStock.Location = new System.Drawing.Point(4, 101);
            this.lbStock.Name = "lbStock";
            this.lbStock.Size = new System.Drawing.Size(145, 15);
            this.lbStock.TabIndex = 60;
            this.lbStock.Text = "是否仓库";
            this.lbStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(3, 15);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(145, 15);
            this.lbID.TabIndex = 59;
            this.lbID.Text = "部门编码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(240, 251);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbFront
            // 
            this.lbFront.Location = new System.Drawing.Point(4, 72);
            this.lbFront.Name = "lbFront";
            this.lbFront.Size = new System.Drawing.Size(145, 15);
            this.lbFront.TabIndex = 71;
            this.lbFront.Text = "是否吧台";
            this.lbFront.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFront
            // 
            this.cmbFront.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFront.FormattingEnabled = true;
            this.cmbFront.Items.AddRange(new object[] {
            "58",
            "78"});
            this.cmbFront.Location = new System.Drawing.Point(155, 70);
            this.cmbFront.Name = "cmbFront";
            this.cmbFront.Size = new System.Drawing.Size(172, 20);
            this.cmbFront.TabIndex = 4;
            this.cmbFront.SelectedIndexChanged += new System.EventHandler(this.cmbFront_SelectedIndexChanged);
            this.cmbFront.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFront_KeyPress);
            // 
            // cmbPrint1
            // 
            this.cmbPrint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint1.FormattingEnabled = true;
            this.cmbPrint1.Location = new System.Drawing.Point(155, 214);
            this.cmbPrint1.Name = "cmbPrint1";
            this.cmbPrint1.Size = new System.Drawing.Size(172, 20);
            this.cmbPrint1.TabIndex = 112;
            this.cmbPrint1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPrint1_KeyPress);
            // 
            // cmbPrint0
            // 
            this.cmbPrint0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint0.FormattingEnabled = true;
            this.cmbPrint0.Location = new System.Drawing.Point(155, 186);
            this.cmbPrint0.Name = "cmbPrint0";
            this.cmbPrint0.Size = new System.Drawing.Size(172, 20);
            this.cmbPrint0.TabIndex = 111;
            this.cmbPrint0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPrint0_KeyPress);
            // 
            // lbPrint1
            // 
            this.lbPrint1.Location = new System.Drawing.Point(4, 220);
            this.lbPrint1.Name = "lbPrint1";
            this.lbPrint1.Size = new System.Drawing.Size(145, 15);
            this.lbPrint1.TabIndex = 115;
            this.lbPrint1.Text = "传菜部名称";
            this.lbPrint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPrint0
            // 
            this.lbPrint0.Location = new System.Drawing.Point(4, 191);
            this.lbPrint0.Name = "lbPrint0";
            this.lbPrint0.Size = new System.Drawing.Size(145, 15);
            this.lbPrint0.TabIndex = 114;
            this.lbPrint0.Text = "后厨打印机名称";
            this.lbPrint0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelivery
            // 
            this.btnDelivery.BackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnDelivery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelivery.FlatAppearance.BorderSize = 0;
            this.btnDelivery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelivery.Location = new System.Drawing.Point(330, 216);
            this.btnDelivery.Name = "btnDelivery";
            this.btnDelivery.Size = new System.Drawing.Size(15, 15);
            this.btnDelivery.TabIndex = 117;
            this.btnDelivery.Tag = "添加打印机";
            this.btnDelivery.UseVisualStyleBackColor = false;
            this.btnDelivery.MouseLeave += new System.EventHandler(this.btnDelivery_MouseLeave);
            this.btnDelivery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDelivery_MouseMove);
            this.btnDelivery.Click += new System.EventHandler(this.btnDelivery_Click);
            // 
            // txtName0
            // 
            this.txtName0.AcceptsTab = true;
            this.txtName0.Location = new System.Drawing.Point(154, 43);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 1;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.AcceptsTab = true;
            this.txtName1.Location = new System.Drawing.Point(95, 251);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(42, 21);
            this.txtName1.TabIndex = 2;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(154, 13);
            this.txtID.MaxLength = 2;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(172, 21);
            this.txtID.TabIndex = 0;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(155, 128);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(172, 21);
            this.txtOrder.TabIndex = 5;
            this.txtOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrder_KeyPress);
            // 
            // PlaceS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 292);
            this.Controls.Add(this.btnDelivery);
            this.Controls.Add(this.cmbPrint1);
            this.Controls.Add(this.cmbPrint0);
            this.Controls.Add(this.lbPrint1);
            this.Controls.Add(this.lbPrint0);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.cmbFront);
            this.Controls.Add(this.lbFront);
            this.Controls.Add(this.cmbConsume);
            this.Controls.Add(this.lbConsume);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.cmbStock);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbStock);
            this.Controls.Add(this.lbID);
            this.Name = "PlaceS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "部门管理";
            this.Load += new System.EventHandler(this.PlaceS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Load order matters. The combos must be bound before GetPlaceInfo sets their
        /// SelectedIndex, and GetPrintInfo reads cmbFront and cmbConsume, so it runs after both.
        /// Only GetListInfo lets errors through, and if it throws, the remaining steps and isF are
        /// skipped.
        /// </summary>
        private void PlaceS_Load(object sender, EventArgs e)
        {
            try
            {
                GetListInfo();  // 获取下拉框	
                GetPlaceInfo(); // 获取信息
                GetPrintInfo();     // 获取传菜部与 打印
                isF = 1;
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtName1.Select();
            }
        }

        /// <summary>
        /// Copies the main name into the hidden txtName1 on every edit, so PlaceName1 follows
        /// PlaceName0 once the main name changes. A loaded row sets txtName0 and then txtName1, so
        /// its stored second name holds until the user types.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            txtName1.Text = txtName0.Text;
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbStock.Select();
            }
        }

        private void txtOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbConsume.Select();
            }
        }
    }
}
