/*
 * Lets the user tick menu classes from TBMenuClass rows with useYn=0 and Flag=1. On confirm it
 * joins the ticked ClassID values into one pipe-terminated string, writes it to MenberTypeS.fanwei
 * and closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class PointRange : BaseForm
    {
        public PointRange()
        {
            InitializeComponent();
        }

        private void PointRange_Load(object sender, EventArgs e)
        {
            DataTable data = SqlHelper.ExecuteTables("select ClassID,ClassName0 from TBMenuClass where useYn=0 and Flag=1");
            this.list.DataSource = data;
            this.list.ValueMember = "ClassID";
            this.list.DisplayMember = "ClassName0";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            string fanwei = "";
            // Each checked item is the DataRowView bound at load, so ticking classes 3 and 7
            // yields "3|7|", and ticking none leaves an empty string.
            foreach (System.Data.DataRowView objDataRow in this.list.CheckedItems)
            {
                fanwei += objDataRow.Row["ClassID"].ToString() + "|";
            }
            MenberTypeS.fanwei = fanwei;
            this.Close();
        }
    }
}
