/*
 * Edits one table area's record in TBTableArea, or creates a new one. The constructor's id decides
 * between the two modes. On load, the form fills the front place checklist from TBPlace and the
 * delivery drop-down from TBDelivery, and in edit mode it pre-fills the fields and checks from the
 * stored row. Saving joins the checked place IDs into one comma-separated string and runs an
 * INSERT or an UPDATE with parameters. The two add buttons open other dialogs and then rebind
 * their lists.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.BaseInfo
{
    public partial class AreaS : BaseForm
    {
        /// <summary>
        /// An empty string means a new area is being created; any other value is the AreaID of the
        /// row to edit and must convert to Int64.
        /// </summary>
        string id_ = "";
        public AreaS(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        #region //初始窗体加载 - 获取必要数据
        private void AreaS_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            try
            {
                // Clears any checks left on the list before it is rebound and then re-checked from
                // the stored row.
                for (int i = 0; i < cmbPlace.Items.Count; i++)
                {
                    cmbPlace.SetItemChecked(i, false);
                }
                GetPlaceInfo();//获取吧台信息
                // With no front places there is nothing to attach an area to, so saving is
                // disabled and the delivery list is never bound.
                if (cmbPlace.Items.Count == 0)
                {
                    btnSave.Enabled = false;
                    return;
                }
                if (id_ == "")//若无区域号，则为新增加的区域
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtOrder.Text = "1";
                }
                else
                {
                    // The id goes through Convert.ToInt64, so a non-numeric id throws here and
                    // reaches the catch below as an error dialog.
                    strCom = "SELECT * FROM TBTableArea WHERE AreaID=" + Convert.ToInt64(id_).ToString();
                    dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        txtName0.Text = dt.Rows[0]["AreaName0"].ToString();
                        txtName1.Text = dt.Rows[0]["AreaName1"].ToString();
                        txtOrder.Text = dt.Rows[0]["OrderID"].ToString();

                        // PlaceID holds a comma-joined list: "3,7" splits into "3" and "7", and
                        // each value is selected and then has its index checked.
                        string[] p = dt.Rows[0]["PlaceID"].ToString().Split(',');
                        if (p.Length > 0)
                        {
                            for (int i = 0; i < p.Length; i++)
                            {
                                cmbPlace.SelectedValue = p[i];
                                cmbPlace.SetItemChecked(cmbPlace.SelectedIndex, true);
                            }
                        }
                    }
                }

                #region 绑定传菜部列表
                // The LANGUAGE_FLAG suffix chooses the variant of the Name column, and the alias
                // Names keeps DisplayMember the same whatever that variant is.
                strCom = "SELECT DeliveryID,Name" + ParamInfo.LANGUAGE_FLAG + " Names FROM TBDelivery";
                DataTable tb = SqlHelper.ExecuteTables(strCom);
                // A synthetic row with ID "0" is inserted at the top, so an area can be saved with
                // no delivery department.
                DataRow dr = tb.NewRow();
                dr[0] = "0";
                dr[1] = "没有传菜部";
                tb.Rows.InsertAt(dr, 0);
                cmbPrint1.DataSource = tb;
                cmbPrint1.DisplayMember = "Names";
                cmbPrint1.ValueMember = "DeliveryID";
                // dt is still the empty table from the start of the method when creating an area
                // or when the id matched no row, so both cases default to "0".
                if (dt.Rows.Count == 0)
                {
                    cmbPrint1.SelectedValue = "0";
                }
                else
                {
                    cmbPrint1.SelectedValue = dt.Rows[0]["DeliveryID"].ToString();
                }
                #endregion

                txtName0.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region //获取吧台信息
        private void GetPlaceInfo()
        {
            try
            {
                strCom = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace WHERE IsFront='1'";
                cmbPlace.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbPlace.DisplayMember = "PlaceName";
                cmbPlace.ValueMember = "PlaceID";
            }
            catch
            {
                // Every failure is rethrown as a plain Exception, so the dialog in the calling
                // handler shows that exception's default message rather than the database error.
                throw new Exception();
            }
        }
        #endregion

        #region //  保存区域信息
        private void btnSave_Click(object sender, EventArgs e)
        {


            try
            {
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入中文区域名称！");
                    txtName0.Focus();
                    return;
                }
                // txtName1 is hidden and mirrors txtName0 through TextChanged; this fallback fills
                // it if it is somehow blank.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                // If the order text fails the check, it is reset to "1" and the method returns
                // without saving, so the user has to press save again.
                if (!gf.IsNnumeric(txtOrder.Text))
                {
                    txtOrder.Text = "1";
                    return;
                }

                string afdm = "";//吧台信息
                // SelectedIndex is moved onto each checked item so that SelectedValue yields that
                // item's PlaceID; checking 3 and 7 builds "3,7,".
                for (int i = 0; i < cmbPlace.Items.Count; i++)
                {
                    if (cmbPlace.GetItemChecked(i))
                    {
                        cmbPlace.SelectedIndex = i;
                        afdm += cmbPlace.SelectedValue.ToString() + ",";
                    }
                }
                if (afdm.Trim() == "")
                {
                    ShowMsg("请选择吧台信息！");
                    return;
                }
                // Drops the trailing comma, turning "3,7," into "3,7", the same format the load
                // code splits.
                afdm = afdm.Substring(0, afdm.Length - 1);

                GPParameter[] paramInfo;
                if (id_ == "")//若无区域号，则为新增加的区域
                {
                    paramInfo = new GPParameter[5];
                    paramInfo[0] = new GPParameter("@AreaName0", txtName0.Text);
                    paramInfo[1] = new GPParameter("@AreaName1", txtName1.Text);
                    paramInfo[2] = new GPParameter("@OrderID", txtOrder.Text);
                    paramInfo[3] = new GPParameter("@PlaceID", afdm);
                    paramInfo[4] = new GPParameter("DeliveryID", cmbPrint1.SelectedValue);

                    strCom = "INSERT INTO TBTableArea (AreaName0,AreaName1,OrderID,PlaceID,DeliveryID)VALUES(@AreaName0,@AreaName1,@OrderID,@PlaceID,@DeliveryID)";
                    SqlHelper.ExecuteNonQuery(strCom, paramInfo);
                    // Sets a shared flag after every successful write; the update branch sets it
                    // as well.
                    ParamInfo.ADMIN_CHANGE = "1";
                    ShowMsg("区域信息新建成功！");
                    txtName0.Text = "";
                    txtName1.Text = "";
                    // Prepares the form for the next new area by bumping the order, so "4" becomes
                    // "5", while the form stays open.
                    txtOrder.Text = Convert.ToInt32(Convert.ToInt32(txtOrder.Text) + 1).ToString();
                    txtName0.Focus();
                }
                else//存在区域号，则为修改数据
                {
                    paramInfo = new GPParameter[6];
                    paramInfo[0] = new GPParameter("@AreaID", id_);
                    paramInfo[1] = new GPParameter("@AreaName0", txtName0.Text);
                    paramInfo[2] = new GPParameter("@AreaName1", txtName1.Text);
                    paramInfo[3] = new GPParameter("@OrderID", txtOrder.Text);
                    paramInfo[4] = new GPParameter("@PlaceID", afdm);
                    paramInfo[5] = new GPParameter("DeliveryID", cmbPrint1.SelectedValue);

                    strCom = "UPDATE TBTableArea SET AreaName0=@AreaName0,AreaName1=@AreaName1,OrderID=@OrderID,PlaceID=@PlaceID,DeliveryID=@DeliveryID WHERE AreaID=@AreaID";
                    SqlHelper.ExecuteNonQuery(strCom, paramInfo);
                    ParamInfo.ADMIN_CHANGE = "1";
                    // The form closes before the confirmation is shown, so the message appears
                    // after this window is gone.
                    Close();
                    ShowMsg("区域信息修改成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region     //对输入的文本信息进行设置
        /// <summary>
        /// Enter moves focus along a chain of controls: name, hidden foreign name, order, then
        /// save.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') txtName1.Select();
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') txtOrder.Select();
        }

        private void txtOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') btnSave.Select();
        }

        /// <summary>
        /// Keeps the hidden second name identical to the visible one on every keystroke.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            txtName1.Text = txtName0.Text;
        }
        #endregion

        #region //添加吧台信息
        private void btnPlace_Click(object sender, EventArgs e)
        {
            // Any dialog result other than No rebinds the place checklist from the database.
            PlaceS mTable = new PlaceS("");
            if (mTable.ShowDialog() != DialogResult.No)
            {
                GetPlaceInfo();
            }
        }

        /// <summary>
        /// The MouseLeave and MouseMove handlers swap the button's image between subAdd0 and
        /// subAdd1 as a hover effect.
        /// </summary>
        private void btnPlace_MouseLeave(object sender, EventArgs e)
        {
            btnPlace.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }

        private void btnPlace_MouseMove(object sender, MouseEventArgs e)
        {
            btnPlace.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        } 
        #endregion

        #region //添加传菜部信息
        /// <summary>
        /// 添加传菜部
        /// </summary>
        private void btnDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                // The name of a DialogResult is never blank, so the delivery list is rebuilt each
                // time this dialog closes, and the selection returns to "0".
                if ((new DeliveryM()).ShowDialog().ToString().Trim() != "")
                {
                    #region 绑定传菜部列表
                    strCom = "SELECT DeliveryID,Name" + ParamInfo.LANGUAGE_FLAG + " Names FROM TBDelivery";
                    DataTable tb = SqlHelper.ExecuteTables(strCom);
                    DataRow dr = tb.NewRow();
                    dr[0] = "0";
                    dr[1] = "没有传菜部";
                    tb.Rows.InsertAt(dr, 0);
                    cmbPrint1.DataSource = tb;
                    cmbPrint1.DisplayMember = "Names";
                    cmbPrint1.ValueMember = "DeliveryID";
                    cmbPrint1.SelectedValue = "0";
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } 
        #endregion
    }
}
