/*
 * Hosts a web page in an embedded browser and lets that page's script call ApplayResult. That call
 * either reopens the configuration dialog or turns a pipe-separated list of item quantities into a
 * new JH-numbered manifest. The form is COM-visible because the browser hands it to script through
 * COM as ObjectForScripting. Each callback writes TBManifestList lines, TBMenuSpeck stock
 * increases and then one TBManifest header through SqlHelper, and finally refreshes the page.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.StockInfo
{
    /// <summary>
    /// 采购入库管理窗口
    /// </summary>
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class AllocationM : Form
    {
        public AllocationM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 采购管理_FORM_LOAD事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllocationM_Load(object sender, EventArgs e)
        {
            webBrowser1.AllowWebBrowserDrop = false;        //禁用拖放
            webBrowser1.IsWebBrowserContextMenuEnabled = false;        //禁用右键
            webBrowser1.WebBrowserShortcutsEnabled = false;        //禁用快捷键
            webBrowser1.ObjectForScripting = this;          //将C#类，映射顶JS脚本中
            webBrowser1.Refresh();
            // The address combines the configured MSW_IP host with the shop and user IDs, and the
            // tt timestamp to the second makes each load's URL distinct.
            webBrowser1.Url = new Uri(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + @"/Shops/Haocanyin/ChainPlayGoodsList/0?ShopID=" + ParamInfo.SHOP_ID + "&unm=" + ParamInfo.USER_ID + "&tt=" + DateTime.Now.ToString("yyyyMMddHHmmss"));
        }
        /// <summary>
        /// An empty message means configuration finished; any other text is a list of item=quantity
        /// pairs, each followed by '|'.
        /// </summary>
        public void ApplayResult(string message)
        {
            if (message == "")//配置参数成功，需要关闭当前页面回到设置页面
            {
                // The form closes first, then the configuration dialog opens modally.
                Close();
                new Systems.frmConfig().ShowDialog();

            }
            else//生成入库单
            {
                string ManifestID = "";
                // Finds today's highest manifest number by its first ten characters, "JH" plus the
                // yyyyMMdd day stamp.
                string sql = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='JH" + DateTime.Now.ToString("yyyyMMdd") + "'";
                string maxbillnum = SqlHelper.ExecuteScalar(sql).ToString();
                if (maxbillnum.Trim() == "")
                {
                    ManifestID = "JH" + DateTime.Now.ToString("yyyyMMdd") + "001";
                }
                else
                {
                    // The part after those ten characters is the running number: a maximum ending
                    // in 007 gives 7 + 1 = 8, formatted as 008.
                    ManifestID = "JH" + DateTime.Now.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(maxbillnum.Substring(10)) + 1).ToString("000");
                }
                decimal ManifestPrice = 0;
                string[] array = message.Split('|');
                // Stopping one short of the end skips the empty piece after the trailing '|', so
                // "A1=2|B3=5|" splits into three parts and only two are handled.
                for (int i = 0; i < array.Length - 1; i++)
                {
                    string SpeckID = array[i].Split('=')[0];
                    string Num = array[i].Split('=')[1];
                    DataTable dt = SqlHelper.ExecuteTables("select * from ViewMenuList where MenuID='" + SpeckID.Replace("'", "''") + "'");
                    // Items with no ViewMenuList row add nothing to the total, the lines or the
                    // stock.
                    if (dt.Rows.Count == 0)
                    {
                        continue;
                    }
                    ManifestPrice += Convert.ToDecimal(dt.Rows[0]["CPrice"]) * Convert.ToDecimal(Num);
                    //单据详情
                    if (SqlHelper.ExecuteTables("select * from TBManifestList where ManifestID='" + ManifestID + "' and MenuID='" + SpeckID.Replace("'", "''") + "'").Rows.Count == 0)
                    {
                        // The manifest ID is new, so a line already exists only when the same item
                        // appeared earlier in this message; that repeat takes the else branch and
                        // only adds to Amount.
                        GPParameter[] param1 = new GPParameter[7];
                        param1[0] = new GPParameter("@ManifestID", ManifestID);
                        param1[1] = new GPParameter("@MenuID", SpeckID);
                        param1[2] = new GPParameter("@SPrice", dt.Rows[0]["CPrice"].ToString());
                        param1[3] = new GPParameter("@Amount", Num);
                        param1[4] = new GPParameter("@Price", Convert.ToDecimal(dt.Rows[0]["CPrice"]) * Convert.ToDecimal(Num));
                        param1[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                        param1[6] = new GPParameter("@InDate", DateTime.Now.ToString());
                        sql = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(sql, param1);
                    }
                    else
                    {
                        GPParameter[] param2 = new GPParameter[3];
                        param2[0] = new GPParameter("@Num", Num);
                        param2[1] = new GPParameter("@ManifestID", ManifestID);
                        param2[2] = new GPParameter("@MenuID", SpeckID);
                        sql = "UPDATE TBManifestList SET Amount=Amount+@Num WHERE ManifestID=@ManifestID and MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(sql, param2);
                    }
                    GPParameter[] param3 = new GPParameter[3];
                    param3[0] = new GPParameter("@Num", Num);
                    // The last character of the item ID is the speck ID and the rest is the menu
                    // ID, so "A1" with quantity 2 raises the stock of speck 1 of menu A by 2.
                    param3[1] = new GPParameter("@MenuID", SpeckID.Substring(0, SpeckID.Length - 1));
                    param3[2] = new GPParameter("@SpeckID", SpeckID.ToString().Substring(SpeckID.Length - 1));
                    sql = "UPDATE TBMenuSpeck SET Stock=Stock+@Num WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                    SqlHelper.ExecuteNonQuery(sql, param3);
                }
                // The header is written after all lines, with Payables and Paid both set to the
                // accumulated total.
                GPParameter[] param0 = new GPParameter[11];
                param0[0] = new GPParameter("@ManifestID", ManifestID);
                param0[1] = new GPParameter("@SupplierID", "0");
                param0[2] = new GPParameter("@Payables", ManifestPrice);
                param0[3] = new GPParameter("@Paid", ManifestPrice);
                param0[4] = new GPParameter("@Receivables", "0");
                param0[5] = new GPParameter("@Receiving", "0");
                param0[6] = new GPParameter("@OutDepot", "00");
                param0[7] = new GPParameter("@InDepot", "00");
                param0[8] = new GPParameter("@Remark", "");
                param0[9] = new GPParameter("@InUser", ParamInfo.USER_ID);
                param0[10] = new GPParameter("@InDate", DateTime.Now.ToString());
                sql = "INSERT INTO TBManifest(ManifestID,SupplierID,Payables,Paid,Receivables,Receiving,OutDepot,InDepot,Remark,InUser,InDate)VALUES(@ManifestID,@SupplierID,@Payables,@Paid,@Receivables,@Receiving,@OutDepot,@InDepot,@Remark,@InUser,@InDate)";
                SqlHelper.ExecuteNonQuery(sql, param0);
                webBrowser1.Refresh();
            }
        }
    }
}
