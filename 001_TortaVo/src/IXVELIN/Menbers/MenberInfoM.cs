/*
 * Lists member records in a grid, filtered by member type and by a card-number or phone fragment,
 * and opens the add, edit, delete and upload dialogs from it. Load fills the type combo first and
 * then runs the member query. Add, edit and delete each end by calling GetMenberInfo again, so the
 * grid shows the current filter's result. Query text is built in the strCom field and run through
 * SqlHelper, and the DB_TYPE app setting chooses between two SQL dialects. When a search finds
 * nothing, getServerMemberInfo is called with the typed text, and the search is repeated if it
 * returns non-zero.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.Properties;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class MenberInfoM : BaseForm
    {
        #region "老代码"
        public MenberInfoM()
        {
            InitializeComponent();
        }
        private void MenberInfoM_Load(object sender, EventArgs e)
        {
            try
            {
                // The upload button is shown only when ParamInfo.CHAIN_MEM is true and hidden
                // otherwise, on every load.
                if (ParamInfo.CHAIN_MEM)
                {
                    btnUpLoad.Visible = true;
                }
                else
                {
                    btnUpLoad.Visible = false;
                }
                // GetListInfo must run first. GetMenberInfo reads cmbType.SelectedValue, which
                // stays null until the combo has its DataSource and ValueMember, so the reverse
                // order would throw on ToString and land in the catch below.
                GetListInfo();
                GetMenberInfo();
            }
            catch (Exception el)
            {
                MessageBox.Show(el.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void GetListInfo()
        {
            //取得会员类型
            try
            {
                // The name column is MenberTypeName with ParamInfo.LANGUAGE_FLAG appended, aliased
                // back to MenberTypeName so DisplayMember can use one fixed name whatever the flag
                // is.
                strCom = "SELECT MenberTypeID,MenberTypeName"+ParamInfo.LANGUAGE_FLAG+" MenberTypeName FROM TBMenberType";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                
                // An extra row with ID "0" is inserted at index 0 so it is the default selection,
                // and GetMenberInfo treats "0" as no type filter. Its caption is the ItemText of
                // the TBComboList row whose ListName is 'ALL'.
                DataRow dr = dt.NewRow();
                dr["MenberTypeID"] = "0";
                dr["MenberTypeName"] = SqlHelper.ExecuteScalar("SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='ALL'").ToString();
                dt.Rows.InsertAt(dr,0);
                this.cmbType.DataSource = dt;
                this.cmbType.DisplayMember = "MenberTypeName";
                this.cmbType.ValueMember = "MenberTypeID";
            }
            catch(Exception ex){
                // Errors go up to the caller, whose handler shows them in a message box.
                throw ex;
            }
        }

        private void GetMenberInfo()
        {
            //取得会员信息
            try
            {
                // The grid uses the designer's columns, bound by DataPropertyName. Turning
                // auto-generation off keeps the query's fields from adding a second set of
                // columns.
                gvMenberInfo.AutoGenerateColumns = false;
                
                strCom = "SELECT MenberID,MenberName0,MenberName1,";
                // Subqueries turn stored codes into display text: Sex and IsUse come from
                // TBComboList lists, IsDiscount from TBDiscountType unless it is 0 or 10, and
                // InUser from TBUserInfo.
                strCom = strCom + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='Sex' AND ItemValue=TBMenberInfo.Sex) Sex,CardID,";
                strCom = strCom + "CASE IsDiscount WHEN 0 THEN '不是打折卡' when 10 then '按会员价打折' ELSE (SELECT DiscountName"+ParamInfo.LANGUAGE_FLAG+" FROM TBDiscountType WHERE DiscountID=IsDiscount) END IsDiscount,";
                // IsPoint 0 becomes fixed text, and any other value is concatenated with '' so
                // both CASE branches yield text. EndDate '00000000' is shown as the no-limit text,
                // and InDate is cut to its first 10 characters.
                strCom = strCom + "Birthday,phone,CASE IsPoint WHEN 0 THEN '不是积分卡' ELSE IsPoint || '' END IsPoint,IsDeposit,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBMenberInfo.IsUse) IsUse,";
                strCom = strCom + "CASE EndDate WHEN '00000000' THEN '未设期限' ELSE EndDate END EndDate,SUBSTR(InDate,1,10) InDate,";
                // The search text goes into LIKE '%...%' against phone or CardID, with single
                // quotes doubled, so O'N becomes O''N. An empty box gives '%%', which matches
                // every row whose phone or CardID is non-null.
                strCom = strCom + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBMenberInfo.InUser) InUser FROM TBMenberInfo WHERE (phone LIKE '%" + txtID.Text.Replace("'", "''") + "%' OR CardID LIKE '%" + txtID.Text.Replace("'", "''") + "%') ";
                // Any selected type other than the "0" row adds an exact MenberTypeID condition,
                // and the value is appended without quotes.
                if (cmbType.SelectedValue.ToString() != "0")
                {
                    strCom = strCom + " AND MenberTypeID=" + cmbType.SelectedValue.ToString();
                }
                // When DB_TYPE is "2", the whole statement is rebuilt rather than patched. It
                // keeps the same columns and filters, but convert(varchar, ...) replaces ||
                // concatenation and SUBSTRING replaces SUBSTR, so any change to the query above
                // must be repeated here.
                if (ConfigurationSettings.AppSettings.Get("DB_TYPE").ToString() == "2")
                {///mssql
                    strCom = "SELECT MenberID,MenberName0,MenberName1,";
                    strCom = strCom + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='Sex' AND ItemValue=TBMenberInfo.Sex) Sex,CardID,";
                    strCom = strCom + "CASE IsDiscount WHEN 0 THEN '不是打折卡' when 10 then '按会员价打折' ELSE (SELECT DiscountName" + ParamInfo.LANGUAGE_FLAG + " FROM TBDiscountType WHERE DiscountID=IsDiscount) END IsDiscount,";
                    strCom = strCom + "Birthday,phone,CASE IsPoint WHEN 0 THEN '不是积分卡' ELSE convert(varchar,IsPoint) END IsPoint,IsDeposit,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBMenberInfo.IsUse) IsUse,";
                    strCom = strCom + "CASE EndDate WHEN '00000000' THEN '未设期限' ELSE EndDate END EndDate,SUBSTRING(InDate,1,10) InDate,";
                    strCom = strCom + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBMenberInfo.InUser) InUser FROM TBMenberInfo WHERE (phone LIKE '%" + txtID.Text.Replace("'", "''") + "%' OR CardID LIKE '%" + txtID.Text.Replace("'", "''") + "%') ";
                    if (cmbType.SelectedValue.ToString() != "0")
                    {
                        strCom = strCom + " AND MenberTypeID=" + cmbType.SelectedValue.ToString();
                    }
                }
                this.gvMenberInfo.DataSource = SqlHelper.ExecuteTables(strCom);
                // With no rows, getServerMemberInfo gets the raw search text. A zero return
                // disables edit and delete, and any other return reruns this method to query
                // again.
                if(gvMenberInfo.Rows.Count==0){
                    GlovalFunction aGlovalFunction = new GlovalFunction();
                    if (aGlovalFunction.getServerMemberInfo(txtID.Text) == 0)
                    {
                        this.btnDel.Enabled = false;
                        this.btnEdit.Enabled = false;
                    }
                    else
                    {
                        GetMenberInfo();
                    }
                    
                }else{
                    // Otherwise the first row is selected and edit and delete are enabled again,
                    // undoing the disabled state left by an earlier empty search.
                    gvMenberInfo.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the normal image that hovering swapped out.
            btnFind.BackgroundImage = Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When focus enters the button, for example by Tab, it goes straight back to the
            // search box.
            txtID.Focus();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            //查询
            try
            {
                GetMenberInfo();
            }
            catch (Exception el)
            {
                MessageBox.Show(el.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            //添加新会员卡
            try
            {
                // An empty ID opens MenberInfoS for a new record. The grid reloads for any dialog
                // result except No.
                if (new MenberInfoS("").ShowDialog() != DialogResult.No)
                {
                    GetMenberInfo();
                }
            }
            catch (Exception el)
            {
                MessageBox.Show(el.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            //编辑当前会员信息
            try
            {
                if (gvMenberInfo.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的会员信息！");
                    return;
                }
                // The current row's MenberID cell is passed as the key, and the reload is skipped
                // only when the dialog returns No.
                if (new MenberInfoS(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString()).ShowDialog() != DialogResult.No)
                {
                    GetMenberInfo();
                }
            }
            catch (Exception el)
            {
                MessageBox.Show(el.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvMenberInfo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //打开 修改会员界面
            try
            {
                if (gvMenberInfo.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的会员信息！");
                    return;
                }
                // Double-clicking follows the same path as the edit button.
                if (new MenberInfoS(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString()).ShowDialog() != DialogResult.No)
                {
                    GetMenberInfo();
                }
            }
            catch (Exception el)
            {
                MessageBox.Show(el.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            //删除当前会员
            try
            {
                if (gvMenberInfo.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的会员信息！");
                    return;
                }
                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show("您确定要删除当前会员信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The row is deleted by MenberID with quotes doubled. The reload that follows
                    // reruns the current type and text filter, so the deleted member drops out of
                    // the grid.
                    strCom = "DELETE FROM TBMenberInfo WHERE MenberID='" + gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    ShowMsg("会员信息删除成功！");
                    GetMenberInfo();
                }
            }
            catch (Exception el)
            {
                MessageBox.Show(el.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The upload dialog is modal, and the grid is not reloaded after it closes.
        /// </summary>
        private void btnUpLoad_Click(object sender, EventArgs e)
        {
            /* 上传会员信息 */
            new MemberInfoU().ShowDialog();
        }
        #endregion
    }
}
