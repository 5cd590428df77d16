/*
 * Saves one order line into the consumption table inside a transaction the caller passes in, and
 * runs a small panel for settling the bill at an adjusted amount. InsertConsum looks up the
 * default discount type and picks a price multiplier for the line's class by one of three rules:
 * unconditional, by weekday, or by a year-month window. It then maps the row's state text to a
 * code and runs the insert command from GetInsertTBConsumList. The panel works as a sequence:
 * btnPrice fills in the remaining amount and shows pnlDJ, Enter moves focus from amount to memo to
 * OK, and OK validates the input before calling GetCheckOut. Every lookup reuses the shared strCom
 * field for its SQL text.
 */
using System;
using System.Windows.Forms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutB : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Fills 22 parameters from dr, which must have the columns MenuID, ClassID, SPrice,
        /// CPrice, MPrice, Rate, BuyFlag, TargetID, Counts, States, Memos, PlaceID, MenuType,
        /// UnitID and MenuName. Any exception passes up to the caller, which owns dbTrans.
        /// </summary>
        private void InsertConsum(TortaVo.Common.Function.GPTransaction dbTrans, System.Data.DataRow dr, string inputID, int orderNum, DateTime inTime,int countFlag)
        {
            try
            {

                TortaVo.Common.Function.GPParameter[] gpParams = new TortaVo.Common.Function.GPParameter[22];
                gpParams[0] = new TortaVo.Common.Function.GPParameter("@InputID", inputID);
                gpParams[1] = new TortaVo.Common.Function.GPParameter("@OrderNo", orderNum);
                gpParams[2] = new TortaVo.Common.Function.GPParameter("@MenuID", dr["MenuID"].ToString());
                // The multiplier stays 1, leaving the price unchanged, when there is no default
                // discount type, no range row for the class, or the rule is not active now.
                decimal discountValue=new decimal(1);
                strCom = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                // Discount lookups go through ExecuteTables without dbTrans, and only the first
                // returned row is used.
                System.Data.DataTable dtDisType = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                if (dtDisType.Rows.Count > 0)
                {
                    // Flag "0" applies the class's range value with no time condition.
                    if (dtDisType.Rows[0]["DiscountFlag"].ToString() == "0")
                    {
                        strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDisType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                        System.Data.DataTable dtRange = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                        if (dtRange.Rows.Count > 0)
                        {
                            discountValue= Convert.ToDecimal(dtRange.Rows[0]["DiscountValue"]);
                        }
                    }
                    else if (dtDisType.Rows[0]["DiscountFlag"].ToString() == "1")//按星期幾
                    {
                        // The column name is the English weekday name from DayOfWeek, such as
                        // "Monday". A "1" in that column turns the discount on for today.
                        if (dtDisType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                        {
                            strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDisType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                            System.Data.DataTable dtRange = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                            if (dtRange.Rows.Count > 0)
                            {
                                discountValue = Convert.ToDecimal(dtRange.Rows[0]["DiscountValue"]);
                            }
                        }
                    }
                    else
                    {
                        // Any other flag value compares two-digit-year-plus-month numbers as
                        // integers against StrDate and EndDate. Both ends are inclusive.
                        if (Convert.ToInt32(dtDisType.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(dtDisType.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                        {
                            strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDisType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                            System.Data.DataTable dtRange = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                            if (dtRange.Rows.Count > 0)
                            {
                                discountValue = Convert.ToDecimal(dtRange.Rows[0]["DiscountValue"]);
                            }
                        }
                    }
                }
                // Only the sale price is discounted; cost and the other prices pass through
                // unchanged. For example, SPrice 20 with DiscountValue 0.8 gives 16.
                gpParams[3] = new TortaVo.Common.Function.GPParameter("@SPrice", Convert.ToDecimal(dr["SPrice"].ToString()) * discountValue);
                gpParams[4] = new TortaVo.Common.Function.GPParameter("@CPrice", dr["CPrice"].ToString());
                gpParams[5] = new TortaVo.Common.Function.GPParameter("@MPrice", dr["MPrice"].ToString());
                gpParams[6] = new TortaVo.Common.Function.GPParameter("@Rate", dr["Rate"].ToString());
                // The purchase time is sent as formatted text, not as a DateTime value.
                gpParams[7] = new TortaVo.Common.Function.GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                gpParams[8] = new TortaVo.Common.Function.GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                gpParams[9] = new TortaVo.Common.Function.GPParameter("@TargetID", dr["TargetID"].ToString());
                gpParams[10] = new TortaVo.Common.Function.GPParameter("@BuyType", buyType);
                gpParams[11] = new TortaVo.Common.Function.GPParameter("@Counts", dr["Counts"].ToString());
                gpParams[12] = new TortaVo.Common.Function.GPParameter("@CountFlag", countFlag);
                // The four state labels map to codes 1 to 4 in order. Any unrecognised text also
                // becomes 1.
                if (dr["States"].ToString() == "已点")
                {
                    gpParams[13] = new TortaVo.Common.Function.GPParameter("@States", "1");
                }
                else if (dr["States"].ToString() == "入厨")
                {
                    gpParams[13] = new TortaVo.Common.Function.GPParameter("@States", "2");
                }
                else if (dr["States"].ToString() == "出品")
                {
                    gpParams[13] = new TortaVo.Common.Function.GPParameter("@States", "3");
                }
                else if (dr["States"].ToString() == "上菜")
                {
                    gpParams[13] = new TortaVo.Common.Function.GPParameter("@States", "4");
                }
                else
                {
                    gpParams[13] = new TortaVo.Common.Function.GPParameter("@States", "1");
                }
                gpParams[14] = new TortaVo.Common.Function.GPParameter("@InUser", TortaVo.Common.Function.ParamInfo.USER_ID);
                gpParams[15] = new TortaVo.Common.Function.GPParameter("@TerminalID", "0");
                gpParams[16] = new TortaVo.Common.Function.GPParameter("@Memos", dr["Memos"].ToString());
                // PlaceID can hold a comma-separated list. With more than one entry, the current
                // ParamInfo.PLACE_ID is used. Otherwise the single entry is used; for a blank
                // value this is an empty string, because Split still returns one element.
                string[] placeIDs = dr["PlaceID"].ToString().Split(',');
                string pID = "";
                if (placeIDs.Length > 1)
                {
                    gpParams[17] = new TortaVo.Common.Function.GPParameter("@PlaceID", TortaVo.Common.Function.ParamInfo.PLACE_ID);
                }
                else
                {
                    gpParams[17] = new TortaVo.Common.Function.GPParameter("@PlaceID", placeIDs[0]);
                }
                pID = gpParams[17].getVal().ToString();
                gpParams[18] = new TortaVo.Common.Function.GPParameter("@MenuType", dr["MenuType"].ToString());
                gpParams[19] = new TortaVo.Common.Function.GPParameter("@UnitID", dr["UnitID"].ToString());
                gpParams[20] = new TortaVo.Common.Function.GPParameter("@ClassID", dr["ClassID"].ToString());
                gpParams[21] = new TortaVo.Common.Function.GPParameter("@MenuName", dr["MenuName"].ToString());

                // The insert runs inside dbTrans, so it commits or rolls back with the caller's
                // other writes.
                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), gpParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void btnPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // The remaining amount is the total minus card, coupon, bank, Gua and Sy, shown
                // with one decimal. For example, 100 − 20 − 0 − 30 − 0 − 0 gives 50.0. Any
                // non-numeric box throws, and the message is shown below.
                txtYSDJ.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(txtCard.Text) - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtBank.Text) - Convert.ToDecimal(txtGua.Text) - Convert.ToDecimal(txtSy.Text)).ToString("0.0");
                // The panel resets the amount to 0.0 and fills in a default memo, so only the
                // amount usually needs typing.
                txtJEDJ.Text = "0.0";
                txtMemoDJ.Text = "结账抹零";
                pnlDJ.Visible = true;
                txtJEDJ.Focus();
                // Selecting all of the text means the first keystroke replaces the 0.0.
                txtJEDJ.Select(0, txtJEDJ.Text.Length);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }            
        }
        private void txtJEDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the amount box moves on to the memo rather than submitting.
            if (e.KeyChar == '\r')
            {
                txtMemoDJ.Focus();
            }
        }

        private void txtMemoDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the memo selects the OK button without clicking it, so a second Enter
                // or a click is needed to confirm.
                btnOKDJ.Select();
            }
        }
        private void btnOKDJ_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields must be non-blank before checkout. A non-numeric amount still
                // reaches the conversion below and is reported through the catch.
                if (txtJEDJ.Text.Trim() == "")
                {
                    ShowMsg("请正确输入抹零结账金额！");
                    txtJEDJ.Focus();
                    return;
                }
                if (txtMemoDJ.Text.Trim() == "")
                {
                    ShowMsg("请输入抹零结账的备注信息！");
                    txtMemoDJ.Focus();
                    return;
                }
                // Passes the mode "1" and the due amount minus the entered amount. For example,
                // 50.0 due and 2.0 entered passes 48.0.
                GetCheckOut("1", Convert.ToDecimal(txtYSDJ.Text) - Convert.ToDecimal(txtJEDJ.Text));

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        
    }
}
