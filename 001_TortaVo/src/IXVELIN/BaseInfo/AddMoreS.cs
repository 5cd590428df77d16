/*
 * Loads the remarks with RemarkType 0 into a checked list when the form opens. On save, it joins
 * the checked items' display names and IDs with slashes into the Text and Tag of the owner form's
 * txtRemark label, then closes. Errors in either step are shown in a message box.
 */
namespace TortaVo.IXVELIN.BaseInfo
{
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using System;
    using System.Windows.Forms;

    public partial class AddMoreS : BaseForm
    {
        public AddMoreS()
        {
            this.InitializeComponent();
        }

        private void AddMoreS_Load(object sender, EventArgs e)
        {
            try
            {
                this.strCom = "SELECT * FROM TBRemark WHERE RemarkType=0 ORDER BY RemarkID";
                this.chkMore.DataSource = SqlHelper.ExecuteTables(this.strCom);
                // The display column is picked by adding ParamInfo.LANGUAGE_FLAG to "RemarkName",
                // while RemarkID stays the value behind each item.
                this.chkMore.DisplayMember = "RemarkName" + ParamInfo.LANGUAGE_FLAG;
                this.chkMore.ValueMember = "RemarkID";
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string text = "";
            string text2 = "";
            try
            {
                for (int i = 0; i < this.chkMore.Items.Count; i++)
                {
                    if (this.chkMore.GetItemChecked(i))
                    {
                        // SelectedValue only reports the selected item, so item i is selected
                        // first to read its RemarkID.
                        this.chkMore.SetSelected(i, true);
                        text = text + this.chkMore.SelectedValue + "/";
                        text2 = text2 + this.chkMore.GetItemText(this.chkMore.Items[i]) + "/";
                    }
                }
                // Owner must be set when the form is shown; otherwise this throws, and the catch
                // below reports it.
                Control[] controlArray = base.Owner.Controls.Find("txtRemark", true);
                if (controlArray.Length > 0)
                {
                    // The trailing slash is cut off, so checked names A and C give "A/C/" then
                    // "A/C"; with nothing checked, both Text and Tag are cleared.
                    if (text2.Length > 0)
                    {
                        ((Label)controlArray[0]).Text = text2.Substring(0, text2.Length - 1);
                        ((Label)controlArray[0]).Tag = text.Substring(0, text.Length - 1);
                    }
                    else
                    {
                        ((Label)controlArray[0]).Text = "";
                        ((Label)controlArray[0]).Tag = "";
                    }
                }
                base.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
