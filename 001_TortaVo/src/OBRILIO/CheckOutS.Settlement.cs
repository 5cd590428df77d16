/*
 * Settles one check-in, or every check-in of a group, in a single database transaction, after
 * checking that member-card features may be used. It builds one comma-joined entry per check-in
 * and, unless chkZanshi is checked, moves the consumption rows from TBConsumList to
 * TBEndConsumList. For each entry it fills a 33-slot parameter array for the TBCheckIn update.
 * Only the entry whose InputID equals inputID0 carries payment data; on the way it writes member
 * points and card payments, credit-company charges and waiter bonuses. After commit it may push
 * member data, a coupon and an SMS to the remote service and write a card, then prints, may open
 * the cash drawer and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutS : TortaVo.Common.Controls.BaseForm
    {
        #region 结算方法 jiezhang
        /// <summary>
        /// 结算方法
        /// </summary>
        private void GetCheckOut(string type,decimal moling)
        {
            // txtCard must hold a number: an empty or non-numeric text throws a FormatException
            // here, before anything is written, and the exception reaches the caller.
            if (Convert.ToDecimal(txtCard.Text) != 0)
            {
                // When CHAIN_MEM is set and PING_YN is anything other than "1", a nonzero card
                // amount ends the settle with this message before any read or write.
                if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM && TortaVo.Common.Function.ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                    return;
                }
            }
            // Points are in use when txtPoint.Tag is set to something other than empty or "0". The
            // empty branch falls through; otherwise the same CHAIN_MEM and PING_YN check as above
            // can stop the settle before any write.
            if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
            { }
            else
            {
                if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM && TortaVo.Common.Function.ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                    return;
                }
            }

            // This local strCom hides the form field of the same name. Bare strCom writes change
            // only this local, while this.strCom writes change the field; the order-number queries
            // assign both at once.
            string strCom = "";
            TortaVo.Common.Function.GPParameter[] paramArr;
            DataTable dtTemp;

            // Holds one string per check-in in the form
            // "inputID,tableID,userID,service,tableName", with userID "0" when the table has none.
            // The loop below reads fields 0 to 3 back by splitting on commas, and the whole list
            // is later passed to the print call.
            ArrayList array = new ArrayList();
            // After the entry loop this holds the InputID of the last entry, and the final
            // IsSettle update uses that value.
            string inputID = "";
            // The ID compared against each entry's InputID to pick the one entry that carries
            // payment, discount and points data.
            string inputID0 = "";
            string tableID = "";
            string orderID = "";
            // Set only when points are awarded or a card payment is made. A non-empty value makes
            // the code write a TBCardBusiness row and, after commit, push member data. Later it is
            // reused for the text given to the print call.
            string menberID = "";
            // Points earned in this settle; written as MinusPoint in every TBCardBusiness row
            // built below, and 0 when no points were awarded.
            decimal pointBalance = 0;
            // Collects the fields of the last TBCardBusiness row joined by "≡", in the same order
            // as the insert's columns, so the same record can be sent to the remote service after
            // commit.
            string array0 = "";
            // Starts at 0 and accumulates the points base before it is scaled by the points rate.
            decimal pointNum = 0;
        
            //获取会员类型【不参与会员打折活动】
            string menberType = "";
            // txtName.Tag must not be null here; an empty string means no member was chosen and
            // menberType stays empty.
            if(txtName.Tag .ToString() !="")
            {
                // Any exception from this lookup is swallowed and leaves menberType empty, and an
                // empty menberType later means points are based on the whole txtPriceY amount
                // instead of selected classes.
                try
                {
                    // MenberTypeName1 is read as a list of ClassID values, each followed by "|",
                    // for example "12|15|". A grid row counts toward points when its ClassID
                    // followed by "|" appears in this text.
                    menberType = TortaVo.Common.Function.SqlHelper.ExecuteScalar("select MenberTypeName1 from TBMenberType where MenberTypeID in (select MenberTypeID from TBMenberInfo where MenberID='" + SqlLiteral(txtName.Tag) + "')").ToString();
                }
                catch (Exception ex)
                {

                }
            }

            // Handed to the print call after the transaction. Once the loop reaches the entry
            // matching inputID0, this is replaced by that entry's filled array. If no entry
            // matches, the print call receives this array of 33 empty slots.
            TortaVo.Common.Function.GPParameter[] parameters = new TortaVo.Common.Function.GPParameter[33];
            try
            {
                // One server timestamp is used for every time written in this settle: end times,
                // card and credit order months, the business date and the shift lookup.
                DateTime time = gf.GetServerTime();
                // An empty txtPriceF is set to "0" so the cash amount for type "0" can convert it
                // later without throwing.
                if (txtPriceF.Text.Trim() == "")
                {
                    txtPriceF.Text = "0";
                }

                // A positive txtSy amount needs a memo; without one the method shows a message and
                // returns before the transaction opens, so nothing is written.
                if (this.txtSy.Text.Trim() != "")
                {
                    if (Convert.ToDecimal(this.txtSy.Text) > 0)
                    {
                        if (this.txtMemo.Text.Trim() == "")
                        {
                            this.ShowMsg("请输入进行任意打折的备注信息！");
                            return;
                        }
                    }
                }

                TortaVo.Common.Function.GPParameter[] tbCIParamArry;
                DataTable dt;
                string delConsumSql = "";
                string delEndConsumSql = "";

                // An empty btnOK.Tag means a single check-in taken from txtInputID; otherwise the
                // Tag holds a GroupID and every TBCheckIn row of that group is settled together.
                if (btnOK.Tag.ToString().Trim() == "")
                {
                    // Reads the table's UserID so the entry can name who receives the service
                    // bonus; a null or DBNull result is stored as "0", which later suppresses the
                    // bonus row.
                    this.strCom = "SELECT UserID FROM TBTableList WHERE TableID='" + SqlLiteral(this.id_) + "'";
                    object obj2 = TortaVo.Common.Function.SqlHelper.ExecuteScalar(this.strCom);
                    if ((obj2 is DBNull) || (obj2 == null))
                    {
                        // For a single check-in the service amount and table name come from
                        // txtService and txtTable as shown on the form, not from the database.
                        array.Add(this.txtInputID.Text.Trim() + "," + this.id_ + ",0," + this.txtService.Text + "," + this.txtTable.Text);
                    }
                    else
                    {
                        array.Add(this.txtInputID.Text.Trim() + "," + this.id_ + "," + obj2.ToString() + "," + this.txtService.Text + "," + this.txtTable.Text);
                    }
                    // All three statements target the same InputID: one reads the consumption
                    // rows, one deletes them from TBConsumList and one clears TBEndConsumList
                    // before the copy.
                    this.strCom = "SELECT * FROM TBConsumList WHERE InputID='" + SqlLiteral(this.txtInputID.Text.Trim()) + "'";
                    delConsumSql = "DELETE FROM TBConsumList WHERE InputID='" + SqlLiteral(this.txtInputID.Text.Trim()) + "'";
                    delEndConsumSql = "DELETE FROM TBEndConsumList WHERE InputID='" + SqlLiteral(this.txtInputID.Text.Trim()) + "'";
                    inputID0 = this.txtInputID.Text.Trim();
                }
                else
                {
                    // Reads one row per check-in of the group together with its table's name, base
                    // consumption, service rate, user and current amount, from which the service
                    // and entry for each table are built.
                    this.strCom = "SELECT InputID,TableID,(SELECT TableName0 FROM TBTableList WHERE TableID=TBCheckIn.TableID) TableName, (SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount FROM TBCheckIn WHERE GroupID='" + SqlLiteral(btnOK.Tag.ToString().Trim()) + "'";
                    dtTemp = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
                    // The three statements start with an open WHERE and receive one "InputID='x'
                    // OR " term per check-in in the loop below.
                    this.strCom = "SELECT * FROM TBConsumList WHERE ";
                    delConsumSql = "DELETE FROM TBConsumList WHERE ";
                    delEndConsumSql = "DELETE FROM TBEndConsumList WHERE ";

                    string min = "0";
                    // Service per table is the larger of Amount and BaseConsume times the Service
                    // rate, formatted with one decimal. Example: Amount 180, BaseConsume 200,
                    // Service 0.1 gives 200 × 0.1 = "20.0". When Amount equals BaseConsume the
                    // else branch gives the same result.
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (Convert.ToDecimal(dtTemp.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(dtTemp.Rows[i]["BaseConsume"].ToString()))
                        {
                            min = Convert.ToDecimal(Convert.ToDecimal(dtTemp.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(dtTemp.Rows[i]["Service"].ToString())).ToString("0.0");
                        }
                        else
                        {
                            min = Convert.ToDecimal(Convert.ToDecimal(dtTemp.Rows[i]["BaseConsume"].ToString()) * Convert.ToDecimal(dtTemp.Rows[i]["Service"].ToString())).ToString("0.0");
                        }
                        // A blank UserID is stored as "0" in the entry, the same marker the
                        // single-check-in path uses for a table with no user.
                        if (dtTemp.Rows[i]["UserID"].ToString().Trim() == "")
                        {

                            array.Add(dtTemp.Rows[i]["InputID"].ToString() + "," + dtTemp.Rows[i]["TableID"].ToString() + ",0," + min + "," + dtTemp.Rows[i]["TableName"].ToString());
                        }
                        else
                        {
                            array.Add(dtTemp.Rows[i]["InputID"].ToString() + "," + dtTemp.Rows[i]["TableID"].ToString() + "," + dtTemp.Rows[i]["UserID"].ToString() + "," + min + "," + dtTemp.Rows[i]["TableName"].ToString());
                        }
                        // Each check-in adds an OR term to all three statements, so one SELECT and
                        // one DELETE of each kind covers the whole group. Example with IDs A and
                        // B: "... WHERE  InputID='A' OR  InputID='B' OR ".
                        this.strCom = this.strCom + " InputID='" + SqlLiteral(dtTemp.Rows[i]["InputID"]) + "' OR ";
                        delConsumSql = delConsumSql + " InputID='" + SqlLiteral(dtTemp.Rows[i]["InputID"]) + "' OR ";
                        delEndConsumSql = delEndConsumSql + " InputID='" + SqlLiteral(dtTemp.Rows[i]["InputID"]) + "' OR ";
                    }

                    // Cutting the last three characters removes the trailing "OR " and leaves a
                    // single space, so the statement ends with the last InputID term. With no rows
                    // in the group, the cut takes the end of "WHERE " itself instead.
                    this.strCom = this.strCom.Substring(0, this.strCom.Length - 3);
                    delConsumSql = delConsumSql.Substring(0, delConsumSql.Length - 3);
                    delEndConsumSql = delEndConsumSql.Substring(0, delEndConsumSql.Length - 3);
                    // Here inputID0 is the GroupID, so in the loop below only the check-in whose
                    // InputID equals the group ID gets the payment data; the other check-ins get
                    // the zeroed row with a joint-settle memo.
                    inputID0 = btnOK.Tag.ToString().Trim();
                }

                // dtTemp now holds every consumption row of the check-ins being settled. dt is the
                // grid's table, which may carry edited ZPrice values for those rows.
                dtTemp = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
                dt = (DataTable)gvConsum.DataSource;

                // Runs on its own, outside the transaction opened below. It removes earlier
                // TBEndConsumList rows for these check-ins before the rows are copied again.
                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(delEndConsumSql);

                // Track the member's cash and point balances as they stand after this settle's
                // updates; both are written into the TBCardBusiness rows as AmountBalance and
                // PointBalance.
                decimal balance0 = 0;
                decimal pointBalance0 = 0;
                // Every write from here to the commit goes through tran, so one rollback undoes
                // them together; the connection and transaction are disposed when the block ends.
                using (TortaVo.Common.Function.GPConnection mycon = new TortaVo.Common.Function.GPConnection())
                using (TortaVo.Common.Function.GPTransaction tran = new TortaVo.Common.Function.GPTransaction(mycon))
                {
                    // Set right after Commit so the catch below can tell a failure that must roll
                    // back from one that happens after the data is saved.
                    bool committed = false;
                    try
                    {
                        // When chkZanshi is checked, the consumption rows are neither copied nor
                        // deleted and stay in TBConsumList.
                        if (chkZanshi.Checked == false)
                        {
                            for (int c = 0; c < dtTemp.Rows.Count; c++)
                            {
                                // Builds the 23 parameters for one TBEndConsumList row from the
                                // consumption row, adding SettleType from the type argument.
                                paramArr = new TortaVo.Common.Function.GPParameter[23];
                                paramArr[0] = new TortaVo.Common.Function.GPParameter("@InputID", dtTemp.Rows[c]["InputID"].ToString());
                                paramArr[1] = new TortaVo.Common.Function.GPParameter("@OrderNo", dtTemp.Rows[c]["OrderNo"].ToString());
                                paramArr[2] = new TortaVo.Common.Function.GPParameter("@MenuID", dtTemp.Rows[c]["MenuID"].ToString());
                                paramArr[3] = new TortaVo.Common.Function.GPParameter("@SPrice", dtTemp.Rows[c]["SPrice"].ToString());
                                // Finds the grid row for the same InputID and OrderNo so a price
                                // edited on the form is stored as ZPrice; without a matching grid
                                // row the selling price SPrice is used instead.
                                DataRow[] rows = dt.Select("InputID='" + dtTemp.Rows[c]["InputID"].ToString() + "' AND OrderNo='" + dtTemp.Rows[c]["OrderNo"].ToString() + "'");
                                if (rows.Length > 0)
                                {
                                    paramArr[4] = new TortaVo.Common.Function.GPParameter("@ZPrice", rows[0]["ZPrice"].ToString());
                                }
                                else
                                {
                                    paramArr[4] = new TortaVo.Common.Function.GPParameter("@ZPrice", dtTemp.Rows[c]["SPrice"].ToString());
                                }
                               
                                paramArr[5] = new TortaVo.Common.Function.GPParameter("@CPrice", dtTemp.Rows[c]["CPrice"].ToString());
                                paramArr[6] = new TortaVo.Common.Function.GPParameter("@MPrice", dtTemp.Rows[c]["MPrice"].ToString());
                                paramArr[7] = new TortaVo.Common.Function.GPParameter("@Rate", dtTemp.Rows[c]["Rate"].ToString());
                                // BuyTime is parsed and rewritten in "yyyy-MM-dd HH:mm:ss" form,
                                // so the column receives one fixed text format whatever the source
                                // value's format was.
                                paramArr[8] = new TortaVo.Common.Function.GPParameter("@BuyTime", Convert.ToDateTime(dtTemp.Rows[c]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                                paramArr[9] = new TortaVo.Common.Function.GPParameter("@BuyFlag", dtTemp.Rows[c]["BuyFlag"].ToString());
                                paramArr[10] = new TortaVo.Common.Function.GPParameter("@TargetID", dtTemp.Rows[c]["TargetID"].ToString());
                                paramArr[11] = new TortaVo.Common.Function.GPParameter("@BuyType", dtTemp.Rows[c]["BuyType"].ToString());
                                paramArr[12] = new TortaVo.Common.Function.GPParameter("@Counts", dtTemp.Rows[c]["Counts"].ToString());
                                paramArr[13] = new TortaVo.Common.Function.GPParameter("@CountFlag", dtTemp.Rows[c]["CountFlag"].ToString());
                                paramArr[14] = new TortaVo.Common.Function.GPParameter("@InUser", dtTemp.Rows[c]["InUser"].ToString());
                                paramArr[15] = new TortaVo.Common.Function.GPParameter("@TerminalID", dtTemp.Rows[c]["TerminalID"].ToString());
                                paramArr[16] = new TortaVo.Common.Function.GPParameter("@Memos", dtTemp.Rows[c]["Memos"].ToString());
                                paramArr[17] = new TortaVo.Common.Function.GPParameter("@PlaceID", dtTemp.Rows[c]["PlaceID"].ToString());
                                paramArr[18] = new TortaVo.Common.Function.GPParameter("@MenuType", dtTemp.Rows[c]["MenuType"].ToString());
                                paramArr[19] = new TortaVo.Common.Function.GPParameter("@UnitID", dtTemp.Rows[c]["UnitID"].ToString());
                                paramArr[20] = new TortaVo.Common.Function.GPParameter("@ClassID", dtTemp.Rows[c]["ClassID"].ToString());
                                paramArr[21] = new TortaVo.Common.Function.GPParameter("@SettleType", type);
                                paramArr[22] = new TortaVo.Common.Function.GPParameter("@MenuName", dtTemp.Rows[c]["MenuName"].ToString());
                                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, GetInsertTBEndConsumList(), paramArr);
                            }
                            // The delete runs after every row has been copied and inside the same
                            // transaction, so a failure in either step leaves both tables as they
                            // were.
                            TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, delConsumSql);
                        }

                        // One pass per entry in array: the entry matching inputID0 gets the full
                        // payment data and the others get zeroed amounts, but every entry may
                        // write a waiter bonus and updates its TBCheckIn row and table.
                        for (int n = 0; n < array.Count; n++)
                        {
                            inputID = array[n].ToString().Split(new char[] { ',' })[0];
                            tableID = array[n].ToString().Split(new char[] { ',' })[1];
                            // Each entry gets a new 33-slot array, filled in the order expected by
                            // the TBCheckIn update query.
                            tbCIParamArry = new TortaVo.Common.Function.GPParameter[33];
                            tbCIParamArry[0] = new TortaVo.Common.Function.GPParameter("InputID", inputID);
                            if (inputID == inputID0)
                            {
                                decimal dcj = 0;
                                decimal dxj = 0;
                                // dxj is the cost total, CPrice × Counts over all consumption rows
                                // of every check-in being settled. dcj sums SPrice × Counts for
                                // rows with BuyFlag "3". Example: rows (CPrice 5, Counts 2) and
                                // (CPrice 3, Counts 1, BuyFlag "3", SPrice 20) give dxj 13 and dcj
                                // 20.
                                for (int i = 0; i < dtTemp.Rows.Count; i++)
                                {
                                    dxj = dxj + Convert.ToDecimal(dtTemp.Rows[i]["CPrice"]) * Convert.ToDecimal(dtTemp.Rows[i]["Counts"]);
                                    if (dtTemp.Rows[i]["BuyFlag"].ToString() == "3")
                                    {
                                        dcj = dcj + Convert.ToDecimal(dtTemp.Rows[i]["SPrice"]) * Convert.ToDecimal(dtTemp.Rows[i]["Counts"]);
                                    }
                                }
                                // ConsumPrice and BaseConsume are taken from the form for the
                                // paying entry.
                                tbCIParamArry[1] = new TortaVo.Common.Function.GPParameter("@ConsumPrice", this.txtPrice.Text);
                                tbCIParamArry[2] = new TortaVo.Common.Function.GPParameter("@BaseConsume", this.txtMin.Text);
                                tbCIParamArry[3] = new TortaVo.Common.Function.GPParameter("@Service", array[n].ToString().Split(new char[] { ',' })[3]);
                                // A waiter bonus row is written only when the entry's service
                                // amount is above 0 and its user is not "0". Example: entry
                                // "A01,T5,U7,20.0,Hall" writes UserID U7, InputID A01, Service
                                // 20.0.
                                if (Convert.ToDecimal((array[n].ToString().Split(new char[] { ',' })[3])) > 0)
                                {
                                    if (array[n].ToString().Split(new char[] { ',' })[2].Trim() != "0")
                                    {
                                        TortaVo.Common.Function.GPParameter[] parameterArray2 = new TortaVo.Common.Function.GPParameter[3];
                                        parameterArray2[0] = new TortaVo.Common.Function.GPParameter("@UserID", array[n].ToString().Split(new char[] { ',' })[2].Trim());
                                        parameterArray2[1] = new TortaVo.Common.Function.GPParameter("@InputID", array[n].ToString().Split(new char[] { ',' })[0]);
                                        parameterArray2[2] = new TortaVo.Common.Function.GPParameter("@Service", array[n].ToString().Split(new char[] { ',' })[3]);
                                        strCom = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, parameterArray2);
                                    }
                                }
                                // SumShould is the larger of txtPriceY and txtMin plus txtService.
                                // Example: txtPriceY 150, txtMin 200, txtService 20 gives 220.
                                // This value is also used as AmountConsum in card rows and as
                                // Amount in the credit rows.
                                if (Convert.ToDecimal(this.txtPriceY.Text) > Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
                                {
                                    tbCIParamArry[4] = new TortaVo.Common.Function.GPParameter("@SumShould", Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtService.Text));
                                }
                                else
                                {
                                    tbCIParamArry[4] = new TortaVo.Common.Function.GPParameter("@SumShould", Convert.ToDecimal(this.txtMin.Text) + Convert.ToDecimal(this.txtService.Text));
                                }
                                // Defaults for the discount and points slots; for type "2" or "3"
                                // they stay like this, and for other types the block below
                                // overwrites them.
                                tbCIParamArry[5] = new TortaVo.Common.Function.GPParameter("@CardDisCount", "0");
                                tbCIParamArry[6] = new TortaVo.Common.Function.GPParameter("@DisCountType", "");
                                tbCIParamArry[7] = new TortaVo.Common.Function.GPParameter("@DisCountCard", "");
                                tbCIParamArry[8] = new TortaVo.Common.Function.GPParameter("@PointCard", "");
                                tbCIParamArry[9] = new TortaVo.Common.Function.GPParameter("@PointNum", "0");
                                tbCIParamArry[13] = new TortaVo.Common.Function.GPParameter("@MenberID", "");
                                // The single "|" evaluates both comparisons, which gives the same
                                // result as "||" here: the block runs for any type other than "2"
                                // and "3".
                                if (!(type == "2" | type == "3"))
                                { 
                                    // The BuyFlag "3" total is taken out of the card discount and
                                    // added to SuiyiDisCount further down. Example: txtSale 30 and
                                    // dcj 20 give CardDisCount 10.
                                    tbCIParamArry[5] = new TortaVo.Common.Function.GPParameter("@CardDisCount", Convert.ToDecimal(this.txtSale.Text) - dcj);
                                    // A positive txtSale leads into the discount-card path. Points
                                    // are then awarded only when btnFind.Tag and txtDisCount.Tag
                                    // are set. A zero or negative txtSale leads to the else
                                    // branch, which can award points without a discount card.
                                    if (Convert.ToDecimal(this.txtSale.Text) > 0)
                                    {
                                        // A selected value of "0" is stored as an empty
                                        // DisCountType.
                                        if (cmbDisCount.SelectedValue.ToString().Trim() == "0")
                                        {
                                            tbCIParamArry[6] = new TortaVo.Common.Function.GPParameter("@DisCountType", "");
                                        }
                                        else
                                        {
                                            tbCIParamArry[6] = new TortaVo.Common.Function.GPParameter("@DisCountType", this.cmbDisCount.SelectedValue.ToString());
                                        }
                                        // An empty btnFind.Tag records no discount card, and in
                                        // this branch it also means no points are awarded, because
                                        // the points block is nested in the else.
                                        if (this.btnFind.Tag.ToString().Trim() == "")
                                        {
                                            tbCIParamArry[7] = new TortaVo.Common.Function.GPParameter("@DisCountCard", "");
                                        }
                                        else
                                        {
                                            // txtDisCount.Tag must be non-null; an empty or "0"
                                            // tag records no discount card, otherwise btnFind.Tag
                                            // becomes the card and txtName.Tag the member.
                                            if (txtDisCount.Tag.ToString().Trim() == "" || txtDisCount.Tag.ToString().Trim() == "0")
                                            {
                                                tbCIParamArry[7] = new TortaVo.Common.Function.GPParameter("@DisCountCard", "");

                                            }
                                            else
                                            {
                                                tbCIParamArry[7] = new TortaVo.Common.Function.GPParameter("@DisCountCard", this.btnFind.Tag.ToString().Trim());
                                                tbCIParamArry[13] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtName.Tag);
                                            }                                            
                                            // Same points test as at the top of the method; with
                                            // no rate the PointCard and PointNum slots stay empty
                                            // and 0.
                                            if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
                                            {
                                                tbCIParamArry[8] = new TortaVo.Common.Function.GPParameter("@PointCard", "");
                                                tbCIParamArry[9] = new TortaVo.Common.Function.GPParameter("@PointNum", "0");
                                            }
                                            else
                                            {
                                                tbCIParamArry[13] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtName.Tag);
                                                //读取特定优惠商品
                                                if (menberType == "")
                                                {
                                                    // Without a member type the points base is the whole
                                                    // txtPriceY; with one it is the sum of Price over
                                                    // grid rows whose ClassID is listed in menberType.
                                                    pointNum = Convert.ToDecimal(txtPriceY.Text);
                                                }
                                                else
                                                {
                                                    for (int i = 0; i < gvConsum.Rows.Count; i ++ )
                                                    {
                                                        if (menberType.IndexOf(gvConsum.Rows[i].Cells["ClassID"].Value.ToString() + "|")>-1 )
                                                        {
                                                            pointNum = pointNum + Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);
                                                        }
                                                    }
                                                        
                                                }
                                                

                                                //优惠券、抹零金额不享受积分。
                                                pointNum = (pointNum - Convert.ToDecimal(this.txtCoupon.Text) - Convert.ToDecimal(this.txtSy.Text) - moling) * Convert.ToDecimal(this.txtPoint.Tag.ToString());
                                                // Example: base 200, coupon 20, txtSy 10, moling 0.5
                                                // and rate 1 give (200 − 20 − 10 − 0.5) × 1 = 169.5
                                                // points. A result below zero is stored as 0, so no
                                                // points are ever taken away here.
                                                if (pointNum < 0)
                                                {
                                                    pointNum = 0;
                                                }

                                                // Reads the member's balances through SqlHelper
                                                // without tran, before the point update, so adding
                                                // pointNum below gives the point balance after this
                                                // settle.
                                                strCom = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + SqlLiteral(this.txtName.Tag.ToString().Trim()) + "'";
                                                dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                                                if (dt.Rows.Count > 0)
                                                {
                                                    pointBalance0 = Convert.ToDecimal(dt.Rows[0]["Point"]);
                                                    balance0 = Convert.ToDecimal(dt.Rows[0]["Amount"]);
                                                }

                                                TortaVo.Common.Function.GPParameter[] pointParams = new TortaVo.Common.Function.GPParameter[2];
                                                pointParams[0] = new TortaVo.Common.Function.GPParameter("@Point", pointNum);
                                                pointParams[1] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtName.Tag.ToString().Trim());
                                                // Adds the earned points inside the transaction and
                                                // sets States to 'U' in the same statement.
                                                strCom = "UPDATE TBMenberInfo SET Point=Point+@Point,States='U' WHERE MenberID=@MenberID";
                                                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, pointParams);
                                                pointBalance0 = pointBalance0 + pointNum;

                                                // Setting menberID here makes the code below write
                                                // the points row to TBCardBusiness.
                                                menberID = txtName.Tag.ToString();
                                                tbCIParamArry[8] = new TortaVo.Common.Function.GPParameter("@PointCard", this.txtName.Tag.ToString().Trim());
                                                tbCIParamArry[9] = new TortaVo.Common.Function.GPParameter("@PointNum", pointNum);
                                                // pointBalance keeps the earned points so the
                                                // card-payment row written later records the same
                                                // MinusPoint.
                                                pointBalance = pointNum;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no positive txtSale there is no discount card, but
                                        // points are awarded exactly as in the discount branch
                                        // above, so a change to the points rules has to be made in
                                        // both places.
                                        tbCIParamArry[6] = new TortaVo.Common.Function.GPParameter("@DisCountType", "");
                                        tbCIParamArry[7] = new TortaVo.Common.Function.GPParameter("@DisCountCard", "");
                                        if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
                                        {
                                            tbCIParamArry[8] = new TortaVo.Common.Function.GPParameter("@PointCard", "");
                                            tbCIParamArry[9] = new TortaVo.Common.Function.GPParameter("@PointNum", "0");
                                        }
                                        else
                                        {
                                            tbCIParamArry[13] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtName.Tag);
                                            //读取特定优惠商品
                                            if (menberType == "")
                                            {
                                                pointNum = Convert.ToDecimal(txtPriceY.Text);
                                            }
                                            else
                                            {
                                                for (int i = 0; i < gvConsum.Rows.Count; i++)
                                                {
                                                    if (menberType.IndexOf(gvConsum.Rows[i].Cells["ClassID"].Value.ToString() + "|") > -1)
                                                    {
                                                        pointNum = pointNum + Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);
                                                    }
                                                }
                                            }
                                            //优惠券、抹零金额不享受积分。
                                            pointNum = (pointNum - Convert.ToDecimal(this.txtCoupon.Text) - Convert.ToDecimal(this.txtSy.Text) - moling) * Convert.ToDecimal(this.txtPoint.Tag.ToString());
                                            if (pointNum < 0)
                                            {
                                                pointNum = 0;
                                            }

                                            strCom = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + SqlLiteral(this.txtName.Tag.ToString().Trim()) + "'";
                                            dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                                            if (dt.Rows.Count > 0)
                                            {
                                                pointBalance0 = Convert.ToDecimal(dt.Rows[0]["Point"]);
                                                balance0 = Convert.ToDecimal(dt.Rows[0]["Amount"]);
                                            }

                                            TortaVo.Common.Function.GPParameter[] pointParams = new TortaVo.Common.Function.GPParameter[2];
                                            pointParams[0] = new TortaVo.Common.Function.GPParameter("@Point", pointNum);
                                            pointParams[1] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtName.Tag.ToString().Trim());
                                            strCom = "UPDATE TBMenberInfo SET Point=Point+@Point,States='U' WHERE MenberID=@MenberID";
                                            TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, pointParams);
                                            pointBalance0 = pointBalance0 + pointNum;

                                            menberID = txtName.Tag.ToString();
                                            tbCIParamArry[8] = new TortaVo.Common.Function.GPParameter("@PointCard", this.txtName.Tag.ToString().Trim());
                                            tbCIParamArry[9] = new TortaVo.Common.Function.GPParameter("@PointNum", pointNum);
                                            pointBalance = pointNum;
                                        }
                                    }
                                    // Runs only when points were awarded in this entry and writes
                                    // one TBCardBusiness row with Flag "9", zero money amounts,
                                    // and the earned points in MinusPoint.
                                    if (menberID != "")
                                    {
                                        paramArr = new TortaVo.Common.Function.GPParameter[25];
                                        // Order IDs are SHOP_ID + yyyyMM + a four-digit sequence.
                                        // This finds the highest one for the member in the current
                                        // month: with a SHOP_ID of length 3, SUBSTR(OrderID,1,3)
                                        // is the shop prefix and SUBSTR(OrderID,4,6) the month.
                                        strCom = this.strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" +
                                            SqlLiteral(menberID) + "' AND UPPER(SUBSTR(OrderID,1," + TortaVo.Common.Function.ParamInfo.SHOP_ID.Length +
                                            "))='" + TortaVo.Common.Function.ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," +
                                            (TortaVo.Common.Function.ParamInfo.SHOP_ID.Length + 1) + ",6)='" + time.ToString("yyyyMM") + "'";
                                        orderID = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom).ToString();
                                        // An empty result starts the month at 0001. Otherwise the
                                        // last four digits plus one are used: …0041 becomes …0042.
                                        // After 9999 the sequence becomes the five-digit 10000.
                                        if (orderID.Trim() == "")
                                        {
                                            orderID = TortaVo.Common.Function.ParamInfo.SHOP_ID + time.ToString("yyyyMM") + "0001";
                                        }
                                        else
                                        {
                                            orderID = TortaVo.Common.Function.ParamInfo.SHOP_ID + time.ToString("yyyyMM") +
                                                (Convert.ToInt32(Convert.ToInt32(orderID.Substring(orderID.Length - 4)) + 1).ToString(
                                                   "0000"));
                                        }
                                        orderID = orderID.ToUpper();

                                        paramArr[0] = new TortaVo.Common.Function.GPParameter("@MenberID", menberID);
                                        // Each value added to paramArr is also appended to array0
                                        // with "≡", in column order; unlike the parameter, the
                                        // InputID field of array0 takes txtInputID rather than
                                        // oInputID.
                                        array0 = menberID + "≡";
                                        paramArr[1] = new TortaVo.Common.Function.GPParameter("@OrderID", orderID);
                                        array0 = array0 + orderID + "≡";
                                        paramArr[2] = new TortaVo.Common.Function.GPParameter("@CardID", this.txtName.Tag.ToString());
                                        array0 = array0 + this.txtName.Tag.ToString() + "≡";
                                        paramArr[3] = new TortaVo.Common.Function.GPParameter("@ShopName", TortaVo.Common.Function.ParamInfo.SHOP_NM);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.SHOP_NM + "≡";
                                        paramArr[4] = new TortaVo.Common.Function.GPParameter("@Flag", "9");
                                        array0 = array0 + "9≡";
                                        paramArr[5] = new TortaVo.Common.Function.GPParameter("@AmountInOut", "0");
                                        array0 = array0 + "0≡";
                                        paramArr[6] = new TortaVo.Common.Function.GPParameter("@AmountService", "0");
                                        array0 = array0 + "0≡";
                                        paramArr[7] = new TortaVo.Common.Function.GPParameter("@InputID", oInputID);
                                        array0 = array0 + this.txtInputID.Text.Trim() + "≡";
                                        // getVal returns the SumShould value set above, so the
                                        // card record's AmountConsum equals the amount due.
                                        paramArr[8] = new TortaVo.Common.Function.GPParameter("@AmountConsum", tbCIParamArry[4].getVal());
                                        array0 = array0 + tbCIParamArry[4].getVal() + "≡";
                                        paramArr[9] = new TortaVo.Common.Function.GPParameter("@AmountMoney", "0");
                                        array0 = array0 + "0≡";
                                        paramArr[10] = new TortaVo.Common.Function.GPParameter("@AmountPoint", "0");
                                        array0 = array0 + "0≡";

                                        paramArr[11] = new TortaVo.Common.Function.GPParameter("@GoodsID", "");
                                        array0 = array0 + "≡";
                                        paramArr[12] = new TortaVo.Common.Function.GPParameter("@GoodsNum", "0");
                                        array0 = array0 + "0≡";

                                        paramArr[13] = new TortaVo.Common.Function.GPParameter("@MinusPoint", pointBalance);
                                        array0 = array0 + pointBalance.ToString() + "≡";
                                        paramArr[14] = new TortaVo.Common.Function.GPParameter("@MenberIDMobile", "");
                                        array0 = array0 + "≡";
                                        paramArr[15] = new TortaVo.Common.Function.GPParameter("@CardIDMobile", "");
                                        array0 = array0 + "≡";
                                        paramArr[16] = new TortaVo.Common.Function.GPParameter("@AmountMobile", "0");
                                        array0 = array0 + "0≡";

                                        // balance0 and pointBalance0 hold what was read before the
                                        // point update plus the earned points; if no member row
                                        // was found they stay 0 plus the points.
                                        paramArr[17] = new TortaVo.Common.Function.GPParameter("@AmountBalance", balance0.ToString());
                                        array0 = array0 + balance0.ToString() + "≡";
                                        paramArr[18] = new TortaVo.Common.Function.GPParameter("@PointBalance", pointBalance0.ToString());
                                        array0 = array0 + pointBalance0.ToString() + "≡";
                                        paramArr[19] = new TortaVo.Common.Function.GPParameter("@NewCardID", "");
                                        array0 = array0 + "≡";

                                        paramArr[20] = new TortaVo.Common.Function.GPParameter("@InDate", time.ToString("yyyy-MM-dd HH:mm:ss"));
                                        array0 = array0 + time.ToString("yyyy-MM-dd HH:mm:ss") + "≡";
                                        paramArr[21] = new TortaVo.Common.Function.GPParameter("@InUser", TortaVo.Common.Function.ParamInfo.USER_ID);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.USER_ID + "≡";
                                        paramArr[22] = new TortaVo.Common.Function.GPParameter("@UserName0", TortaVo.Common.Function.ParamInfo.USER_NAME);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.USER_NAME + "≡";
                                        paramArr[23] = new TortaVo.Common.Function.GPParameter("@UserName1", TortaVo.Common.Function.ParamInfo.USER_NAME);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.USER_NAME + "≡";
                                        paramArr[24] = new TortaVo.Common.Function.GPParameter("@DownDate", time.ToString("yyyyMMddHHmmss"));
                                        array0 = array0 + time.ToString("yyyyMMddHHmmss");

                                        strCom = "INSERT INTO TBCardBusiness ";
                                        strCom = strCom + "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                                        strCom = strCom + "VALUES";
                                        strCom = strCom + "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, paramArr);
                                    }
                                }
                                // Defaults for the remaining discount and card slots; the block
                                // below overwrites them for types other than "2" and "3".
                                tbCIParamArry[10] = new TortaVo.Common.Function.GPParameter("@SuiyiDisCount", "0");
                                tbCIParamArry[11] = new TortaVo.Common.Function.GPParameter("@DJDisCount", "0");
                                tbCIParamArry[12] = new TortaVo.Common.Function.GPParameter("@ReceivedCard", "0");
                                tbCIParamArry[14] = new TortaVo.Common.Function.GPParameter("@CardID", "");
                                tbCIParamArry[15] = new TortaVo.Common.Function.GPParameter("@ReceivedTicket", "0");
                                if (!(type == "2" | type == "3"))
                                {
                                    // SuiyiDisCount is txtSy plus the BuyFlag "3" total, and
                                    // DJDisCount records the moling amount passed to the method.
                                    tbCIParamArry[10] = new TortaVo.Common.Function.GPParameter("@SuiyiDisCount", Convert.ToDecimal(this.txtSy.Text) + dcj);
                                    tbCIParamArry[11] = new TortaVo.Common.Function.GPParameter("@DJDisCount", moling);
                                    // rdoCC puts the txtCard amount into ReceivedCard, rdoJF into
                                    // ReceivedTicket; with neither checked both stay "0", although
                                    // a nonzero amount is still deducted below as points.
                                    if (this.rdoCC.Checked)
                                    {
                                        tbCIParamArry[12] = new TortaVo.Common.Function.GPParameter("@ReceivedCard", this.txtCard.Text);
                                    }
                                    else if (this.rdoJF.Checked)
                                    {
                                        tbCIParamArry[15] = new TortaVo.Common.Function.GPParameter("@ReceivedTicket", this.txtCard.Text);
                                    }
                                    // A nonzero txtCard amount charges the member in txtCard.Tag
                                    // and overrides the MenberID slot, and chkCard.Tag becomes the
                                    // CardID slot.
                                    if (Convert.ToDecimal(this.txtCard.Text) != 0)
                                    {
                                        tbCIParamArry[13] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtCard.Tag);
                                        tbCIParamArry[14] = new TortaVo.Common.Function.GPParameter("@CardID", this.chkCard.Tag);

                                        // If the points block already read the balances, they are
                                        // not read again, so the deduction below starts from
                                        // balances that already include the earned points.
                                        if (menberID == "")
                                        {
                                            strCom = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + SqlLiteral(this.txtCard.Tag.ToString()) + "'";
                                            dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                                            if (dt.Rows.Count > 0)
                                            {
                                                pointBalance0 = Convert.ToDecimal(dt.Rows[0]["Point"]);
                                                balance0 = Convert.ToDecimal(dt.Rows[0]["Amount"]);
                                            }
                                        }

                                        // rdoCC deducts txtCard from the cash Amount; any other
                                        // choice deducts it from Point. Example: Amount 500 and
                                        // txtCard 120 leave balance0 at 380.
                                        if (this.rdoCC.Checked)
                                        {
                                            paramArr = new TortaVo.Common.Function.GPParameter[2];
                                            paramArr[0] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtCard.Tag.ToString());
                                            paramArr[1] = new TortaVo.Common.Function.GPParameter("@Amount", this.txtCard.Text);
                                            strCom = "UPDATE TBMenberInfo SET Amount=Amount-@Amount,States='U' WHERE MenberID=@MenberID";
                                            TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, paramArr);

                                            balance0 = balance0 - Convert.ToDecimal(this.txtCard.Text);
                                            // menberID now names the charged member, which later
                                            // enables the push to the remote service after commit.
                                            menberID = this.txtCard.Tag.ToString();
                                        }
                                        else
                                        {
                                            paramArr = new TortaVo.Common.Function.GPParameter[2];
                                            paramArr[0] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtCard.Tag.ToString());
                                            paramArr[1] = new TortaVo.Common.Function.GPParameter("@Point", this.txtCard.Text);
                                            strCom = "UPDATE TBMenberInfo SET Point=Point-@Point,States='U' WHERE MenberID=@MenberID";
                                            TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, paramArr);

                                            pointBalance0 = pointBalance0 - Convert.ToDecimal(this.txtCard.Text);
                                            menberID = this.txtCard.Tag.ToString();
                                        }

                                        paramArr = new TortaVo.Common.Function.GPParameter[25];
                                        // When the points row already took an order ID in this
                                        // entry, that ID is reused as the last one and
                                        // incremented, so the card row gets the next number: …0042
                                        // then …0043.
                                        if (orderID == "")
                                        {
                                            strCom = this.strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" +
                                            SqlLiteral(this.txtCard.Tag.ToString()) + "' AND UPPER(SUBSTR(OrderID,1," + TortaVo.Common.Function.ParamInfo.SHOP_ID.Length +
                                            "))='" + TortaVo.Common.Function.ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," +
                                            (TortaVo.Common.Function.ParamInfo.SHOP_ID.Length + 1) + ",6)='" + time.ToString("yyyyMM") + "'";
                                            orderID = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom).ToString();
                                        }
                                        if (orderID.Trim() == "")
                                        {
                                            orderID = TortaVo.Common.Function.ParamInfo.SHOP_ID + time.ToString("yyyyMM") + "0001";
                                        }
                                        else
                                        {
                                            orderID = TortaVo.Common.Function.ParamInfo.SHOP_ID + time.ToString("yyyyMM") +
                                                (Convert.ToInt32(Convert.ToInt32(orderID.Substring(orderID.Length - 4)) + 1).ToString(
                                                   "0000"));
                                        }
                                        orderID = orderID.ToUpper();

                                        paramArr[0] = new TortaVo.Common.Function.GPParameter("@MenberID", this.txtCard.Tag.ToString());
                                        array0 = this.txtCard.Tag.ToString() + "≡";
                                        paramArr[1] = new TortaVo.Common.Function.GPParameter("@OrderID", orderID);
                                        array0 = array0 + orderID + "≡";
                                        paramArr[2] = new TortaVo.Common.Function.GPParameter("@CardID", this.chkCard.Tag);
                                        array0 = array0 + this.chkCard.Tag.ToString() + "≡";
                                        paramArr[3] = new TortaVo.Common.Function.GPParameter("@ShopName", TortaVo.Common.Function.ParamInfo.SHOP_NM);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.SHOP_NM + "≡";
                                        // The Flag column takes "3" for a cash-card payment and
                                        // "5" otherwise.
                                        if (this.rdoCC.Checked)
                                        {
                                            paramArr[4] = new TortaVo.Common.Function.GPParameter("@Flag", "3");
                                            array0 = array0 + "3≡";
                                        }
                                        else
                                        {
                                            paramArr[4] = new TortaVo.Common.Function.GPParameter("@Flag", "5");
                                            array0 = array0 + "5≡";
                                        }
                                        paramArr[5] = new TortaVo.Common.Function.GPParameter("@AmountInOut", "0");
                                        array0 = array0 + "0≡";
                                        paramArr[6] = new TortaVo.Common.Function.GPParameter("@AmountService", "0");
                                        array0 = array0 + "0≡";
                                        paramArr[7] = new TortaVo.Common.Function.GPParameter("@InputID", oInputID);
                                        array0 = array0 + this.txtInputID.Text.Trim() + "≡";
                                        paramArr[8] = new TortaVo.Common.Function.GPParameter("@AmountConsum", tbCIParamArry[4].getVal());
                                        array0 = array0 + tbCIParamArry[4].getVal() + "≡";
                                        // The txtCard amount is stored as AmountMoney for rdoCC
                                        // and as AmountPoint otherwise, with the other column set
                                        // to "0".
                                        if (this.rdoCC.Checked)
                                        {
                                            paramArr[9] = new TortaVo.Common.Function.GPParameter("@AmountMoney", this.txtCard.Text);
                                            array0 = array0 + this.txtCard.Text + "≡";
                                            paramArr[10] = new TortaVo.Common.Function.GPParameter("@AmountPoint", "0");
                                            array0 = array0 + "0≡";
                                        }
                                        else
                                        {
                                            paramArr[9] = new TortaVo.Common.Function.GPParameter("@AmountMoney", "0");
                                            array0 = array0 + "0≡";
                                            paramArr[10] = new TortaVo.Common.Function.GPParameter("@AmountPoint", this.txtCard.Text);
                                            array0 = array0 + this.txtCard.Text + "≡";
                                        }

                                        paramArr[11] = new TortaVo.Common.Function.GPParameter("@GoodsID", "");
                                        array0 = array0 + "≡";
                                        paramArr[12] = new TortaVo.Common.Function.GPParameter("@GoodsNum", "0");
                                        array0 = array0 + "0≡";

                                        // MinusPoint carries the points earned in this settle (0
                                        // if none), not the points spent with the card.
                                        paramArr[13] = new TortaVo.Common.Function.GPParameter("@MinusPoint", pointBalance);
                                        array0 = array0 + pointBalance.ToString() + "≡";
                                        paramArr[14] = new TortaVo.Common.Function.GPParameter("@MenberIDMobile", "");
                                        array0 = array0 + "≡";
                                        paramArr[15] = new TortaVo.Common.Function.GPParameter("@CardIDMobile", "");
                                        array0 = array0 + "≡";
                                        paramArr[16] = new TortaVo.Common.Function.GPParameter("@AmountMobile", "0");
                                        array0 = array0 + "0≡";

                                        paramArr[17] = new TortaVo.Common.Function.GPParameter("@AmountBalance", balance0.ToString());
                                        array0 = array0 + balance0.ToString() + "≡";
                                        paramArr[18] = new TortaVo.Common.Function.GPParameter("@PointBalance", pointBalance0.ToString());
                                        array0 = array0 + pointBalance0.ToString() + "≡";
                                        paramArr[19] = new TortaVo.Common.Function.GPParameter("@NewCardID", "");
                                        array0 = array0 + "≡";

                                        paramArr[20] = new TortaVo.Common.Function.GPParameter("@InDate", time.ToString("yyyy-MM-dd HH:mm:ss"));
                                        array0 = array0 + time.ToString("yyyy-MM-dd HH:mm:ss") + "≡";
                                        paramArr[21] = new TortaVo.Common.Function.GPParameter("@InUser", TortaVo.Common.Function.ParamInfo.USER_ID);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.USER_ID + "≡";
                                        paramArr[22] = new TortaVo.Common.Function.GPParameter("@UserName0", TortaVo.Common.Function.ParamInfo.USER_NAME);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.USER_NAME + "≡";
                                        paramArr[23] = new TortaVo.Common.Function.GPParameter("@UserName1", TortaVo.Common.Function.ParamInfo.USER_NAME);
                                        array0 = array0 + TortaVo.Common.Function.ParamInfo.USER_NAME + "≡";
                                        paramArr[24] = new TortaVo.Common.Function.GPParameter("@DownDate", time.ToString("yyyyMMddHHmmss"));
                                        array0 = array0 + time.ToString("yyyyMMddHHmmss");

                                        strCom = "INSERT INTO TBCardBusiness ";
                                        strCom = strCom + "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                                        strCom = strCom + "VALUES";
                                        strCom = strCom + "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, paramArr);
                                    }
                                }
                                // The credit amount and company from txtGua are stored in the
                                // TBCheckIn row for every type, but credit records and the company
                                // balance change only inside the type check below.
                                tbCIParamArry[16] = new TortaVo.Common.Function.GPParameter("@ReceivedIC", "0");
                                tbCIParamArry[17] = new TortaVo.Common.Function.GPParameter("@ICCardNO", "");
                                tbCIParamArry[18] = new TortaVo.Common.Function.GPParameter("@ReceivedCredit", this.txtGua.Text);
                                tbCIParamArry[19] = new TortaVo.Common.Function.GPParameter("@CompanyID", this.txtGua.Tag.ToString().Trim());
                                if (!(type == "2" | type == "3"))
                                {
                                    // With chkCoupon checked the coupon amount and the selected
                                    // cmbZhifu text are recorded; otherwise ReceivedIC stays "0".
                                    if (this.chkCoupon.Checked)
                                    {
                                        tbCIParamArry[16] = new TortaVo.Common.Function.GPParameter("@ReceivedIC", this.txtCoupon.Text.Trim());
                                        tbCIParamArry[17] = new TortaVo.Common.Function.GPParameter("@ICCardNO", this.cmbZhifu.Text);
                                    }

                                    // A non-empty txtGua.Tag names a credit company: its current
                                    // CreditAmount is read, a TBCreditList row is added and the
                                    // company totals are updated in the same transaction.
                                    if (this.txtGua.Tag.ToString().Trim() != "")
                                    {
                                        strCom = "SELECT CreditAmount FROM TBCreditCompany WHERE CompanyID='" + SqlLiteral(this.txtGua.Tag.ToString().Trim()) + "'";
                                        decimal balance = Convert.ToDecimal(TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom));

                                        // Credit order IDs use the two-digit year form yyMM, so
                                        // the month part is four characters after SHOP_ID, unlike
                                        // the six-character yyyyMM of card order IDs. The orderID
                                        // variable is reused and overwritten here.
                                        strCom = "SELECT MAX(OrderID) OrderID FROM TBCreditList WHERE CompanyID='" +
                                            SqlLiteral(this.txtGua.Tag.ToString()) + "' AND UPPER(SUBSTR(OrderID,1," + TortaVo.Common.Function.ParamInfo.SHOP_ID.Length +
                                            "))='" + TortaVo.Common.Function.ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," +
                                            (TortaVo.Common.Function.ParamInfo.SHOP_ID.Length + 1) + ",4)='" + time.ToString("yyMM") + "'";
                                        orderID = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom).ToString();
                                        if (orderID.Trim() == "")
                                        {
                                            orderID = TortaVo.Common.Function.ParamInfo.SHOP_ID + time.ToString("yyMM") + "0001";
                                        }
                                        else
                                        {
                                            orderID = TortaVo.Common.Function.ParamInfo.SHOP_ID + time.ToString("yyMM") +
                                                (Convert.ToInt32(Convert.ToInt32(orderID.Substring(orderID.Length - 4)) + 1).ToString(
                                                   "0000"));
                                        }
                                        orderID = orderID.ToUpper();
                                        paramArr = new TortaVo.Common.Function.GPParameter[11];
                                        paramArr[0] = new TortaVo.Common.Function.GPParameter("@CompanyID", this.txtGua.Tag.ToString().Trim());
                                        paramArr[1] = new TortaVo.Common.Function.GPParameter("@OrderID", orderID);
                                        paramArr[2] = new TortaVo.Common.Function.GPParameter("@InputID", oInputID);
                                        paramArr[3] = new TortaVo.Common.Function.GPParameter("@Amount", tbCIParamArry[4].getVal());
                                        paramArr[4] = new TortaVo.Common.Function.GPParameter("@CreditAmount", this.txtGua.Text);
                                        // The new balance is the old CreditAmount plus txtGua.
                                        // Example: 1000 and 250 give 1250, which is stored both in
                                        // the list row and, below, as the company's CreditAmount.
                                        paramArr[5] = new TortaVo.Common.Function.GPParameter("@BalanceAmount", balance + Convert.ToDecimal(this.txtGua.Text));
                                        paramArr[6] = new TortaVo.Common.Function.GPParameter("@InDate", time.ToString("yyyy-MM-dd HH:mm:ss"));
                                        paramArr[7] = new TortaVo.Common.Function.GPParameter("@InUser", TortaVo.Common.Function.ParamInfo.USER_ID);
                                        paramArr[8] = new TortaVo.Common.Function.GPParameter("@UserName0", TortaVo.Common.Function.ParamInfo.USER_NAME);
                                        paramArr[9] = new TortaVo.Common.Function.GPParameter("@UserName1", TortaVo.Common.Function.ParamInfo.USER_NAME);
                                        paramArr[10] = new TortaVo.Common.Function.GPParameter("@DownDate", time.ToString("yyyyMMddHHmmss"));
                                        strCom = "INSERT INTO TBCreditList (CompanyID,OrderID,InputID,Amount,CreditAmount,BalanceAmount,InDate,InUser,UserName0,UserName1,DownDate)VALUES(@CompanyID,@OrderID,@InputID,@Amount,@CreditAmount,@BalanceAmount,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, paramArr);

                                        TortaVo.Common.Function.GPParameter[] creditParams = new TortaVo.Common.Function.GPParameter[3];
                                        creditParams[0] = new TortaVo.Common.Function.GPParameter("@Amount", tbCIParamArry[4].getVal());
                                        creditParams[1] = new TortaVo.Common.Function.GPParameter("@CreditAmount", Convert.ToDecimal(balance + Convert.ToDecimal(this.txtGua.Text)));
                                        creditParams[2] = new TortaVo.Common.Function.GPParameter("@CompanyID", this.txtGua.Tag.ToString().Trim());
                                        // The company's Amount grows by SumShould, the full amount
                                        // due, while its CreditAmount is set to the balance
                                        // computed above.
                                        strCom = "UPDATE TBCreditCompany SET Amount=Amount+@Amount,CreditAmount=@CreditAmount WHERE CompanyID=@CompanyID";
                                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, creditParams);
                                    }
                                }
                                tbCIParamArry[20] = new TortaVo.Common.Function.GPParameter("@IsSettle", "1");
                                tbCIParamArry[21] = new TortaVo.Common.Function.GPParameter("@SettleType", type);
                                // ReceivedCash depends on type: "0" gives deposit + txtPriceF −
                                // txtPriceL, "1" gives txtJEDJ, "6" or "7" gives the WXZF text,
                                // any other type gives 0. Example for "0": deposit 100, txtPriceF
                                // 300, txtPriceL 100 gives 300.
                                if (type == "0")
                                {
                                    tbCIParamArry[22] = new TortaVo.Common.Function.GPParameter("@ReceivedCash", Convert.ToDecimal(this.txtDeposit.Text) + (Convert.ToDecimal(txtPriceF.Text) - Convert.ToDecimal(this.txtPriceL.Text)));
                                }
                                else if (type == "1")
                                {
                                    tbCIParamArry[22] = new TortaVo.Common.Function.GPParameter("@ReceivedCash", Convert.ToDecimal(txtJEDJ.Text));
                                }
                                else if (type == "6" || type == "7")
                                {
                                    tbCIParamArry[22] = new TortaVo.Common.Function.GPParameter("@ReceivedCash", WXZF.Text);
                                }
                                else
                                {
                                    tbCIParamArry[22] = new TortaVo.Common.Function.GPParameter("@ReceivedCash", "0");
                                }
                                // The value must convert to a decimal, so WXZF.Text has to be
                                // numeric for types "6" and "7"; a negative result, such as 0 + 50
                                // − 80 = −30, is stored as "0".
                                if (Convert.ToDecimal(tbCIParamArry[22].getVal()) < 0)
                                {
                                    tbCIParamArry[22].setVal("0");
                                }

                                tbCIParamArry[23] = new TortaVo.Common.Function.GPParameter("@SumCost", dxj);
                                tbCIParamArry[24] = new TortaVo.Common.Function.GPParameter("@MPrice", "0");
                                tbCIParamArry[25] = new TortaVo.Common.Function.GPParameter("@Memos", this.txtMemo.Text);
                                tbCIParamArry[26] = new TortaVo.Common.Function.GPParameter("@EndTime", time.ToString("yyyy-MM-dd HH:mm:ss"));
                                // Business date: MIN(StartTime) is the earliest shift start as an
                                // HHmm number. A settle before it belongs to the previous day.
                                // Example: earliest "0600" and a settle at 02:30 compare 230 <
                                // 600, so yesterday's date is used. No shifts means today's date.
                                strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                                string StartTime = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom).ToString();
                                if (StartTime.Trim() == "")
                                {
                                    tbCIParamArry[27] = new TortaVo.Common.Function.GPParameter("@EndWorkTime", time.ToString("yyyyMMdd"));
                                }
                                else
                                {

                                    if (Convert.ToInt32(time.ToString("HHmm")) < Convert.ToInt32(StartTime))
                                    {
                                        tbCIParamArry[27] = new TortaVo.Common.Function.GPParameter("@EndWorkTime", time.AddDays(-1).ToString("yyyyMMdd"));
                                    }
                                    else
                                    {
                                        tbCIParamArry[27] = new TortaVo.Common.Function.GPParameter("@EndWorkTime", time.ToString("yyyyMMdd"));
                                    }
                                }
                                tbCIParamArry[28] = new TortaVo.Common.Function.GPParameter("@EndUserID", TortaVo.Common.Function.ParamInfo.USER_ID);
                                tbCIParamArry[29] = new TortaVo.Common.Function.GPParameter("@EndPlaceID", TortaVo.Common.Function.ParamInfo.PLACE_ID);
                                tbCIParamArry[30] = new TortaVo.Common.Function.GPParameter("@EndCounterID", TortaVo.Common.Function.ParamInfo.COUNTER_ID);
                                // EndOrderID is the shift whose start is at or before now and
                                // before the next shift's start. The last shift runs past midnight
                                // until the first shift starts the next day. Example with 0600,
                                // 1400, 2200: 10:00 gives the first shift, and 23:30 or 03:00 give
                                // the last. StartTime must have at least four characters.
                                strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                                dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                                // No shift rows gives "1"; a single row is chosen whatever the
                                // time.
                                if (dt.Rows.Count == 0)
                                {
                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", "1");
                                }
                                else if (dt.Rows.Count == 1)
                                {
                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", dt.Rows[0]["OrderID"].ToString());
                                }
                                else
                                {
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        if (i == dt.Rows.Count - 1)
                                        {
                                            if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time ||
                                                time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                if (time <
                                                    Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd ") +
                                                    dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                    dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                {
                                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time)
                                            {
                                                if (time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                    dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                    dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                {
                                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                                tbCIParamArry[32] = new TortaVo.Common.Function.GPParameter("Invoice", "0");
                                // The paying entry's array is kept for the print call after the
                                // transaction.
                                parameters = tbCIParamArry;
                            }
                            else
                            {
                                // Every entry other than the paying one gets zero amounts and a
                                // memo pointing to txtInputID, but it may still write a waiter
                                // bonus and receives the same business date and shift as the
                                // paying entry.
                                tbCIParamArry[1] = new TortaVo.Common.Function.GPParameter("@ConsumPrice", "0");
                                tbCIParamArry[2] = new TortaVo.Common.Function.GPParameter("@BaseConsume", "0");
                                tbCIParamArry[3] = new TortaVo.Common.Function.GPParameter("@Service", array[n].ToString().Split(new char[] { ',' })[3]);
                                if (Convert.ToDecimal((array[n].ToString().Split(new char[] { ',' })[3])) > 0)
                                {
                                    if (array[n].ToString().Split(new char[] { ',' })[2].Trim() != "0")
                                    {
                                        TortaVo.Common.Function.GPParameter[] parameterArray2 = new TortaVo.Common.Function.GPParameter[3];
                                        parameterArray2[0] = new TortaVo.Common.Function.GPParameter("@UserID", array[n].ToString().Split(new char[] { ',' })[2].Trim());
                                        parameterArray2[1] = new TortaVo.Common.Function.GPParameter("@InputID", array[n].ToString().Split(new char[] { ',' })[0]);
                                        parameterArray2[2] = new TortaVo.Common.Function.GPParameter("@Service", array[n].ToString().Split(new char[] { ',' })[3]);
                                        strCom = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, strCom, parameterArray2);
                                    }
                                }
                                tbCIParamArry[4] = new TortaVo.Common.Function.GPParameter("@SumShould", "0");
                                tbCIParamArry[5] = new TortaVo.Common.Function.GPParameter("@CardDisCount", "0");
                                tbCIParamArry[6] = new TortaVo.Common.Function.GPParameter("@DisCountType", "0");
                                tbCIParamArry[7] = new TortaVo.Common.Function.GPParameter("@DisCountCard", "");
                                tbCIParamArry[8] = new TortaVo.Common.Function.GPParameter("@PointCard", "");
                                tbCIParamArry[9] = new TortaVo.Common.Function.GPParameter("@PointNum", "0");
                                tbCIParamArry[10] = new TortaVo.Common.Function.GPParameter("@SuiyiDisCount", "0");
                                tbCIParamArry[11] = new TortaVo.Common.Function.GPParameter("@DJDisCount", "0");
                                tbCIParamArry[12] = new TortaVo.Common.Function.GPParameter("@ReceivedCard", "0");
                                tbCIParamArry[13] = new TortaVo.Common.Function.GPParameter("@MenberID", "");
                                tbCIParamArry[14] = new TortaVo.Common.Function.GPParameter("@CardID", "");
                                tbCIParamArry[15] = new TortaVo.Common.Function.GPParameter("@ReceivedTicket", "0");
                                tbCIParamArry[16] = new TortaVo.Common.Function.GPParameter("@ReceivedIC", "0");
                                tbCIParamArry[17] = new TortaVo.Common.Function.GPParameter("@ICCardNO", "");
                                tbCIParamArry[18] = new TortaVo.Common.Function.GPParameter("@ReceivedCredit", "0");
                                tbCIParamArry[19] = new TortaVo.Common.Function.GPParameter("@CompanyID", "");
                                tbCIParamArry[20] = new TortaVo.Common.Function.GPParameter("@IsSettle", "1");
                                tbCIParamArry[21] = new TortaVo.Common.Function.GPParameter("@SettleType", type);
                                tbCIParamArry[22] = new TortaVo.Common.Function.GPParameter("@ReceivedCash", "0");
                                tbCIParamArry[23] = new TortaVo.Common.Function.GPParameter("@SumCost", "0");
                                tbCIParamArry[24] = new TortaVo.Common.Function.GPParameter("@MPrice", "0");
                                tbCIParamArry[25] = new TortaVo.Common.Function.GPParameter("@Memos", "联合结账，结账账单号：" + this.txtInputID.Text);
                                tbCIParamArry[26] = new TortaVo.Common.Function.GPParameter("@EndTime", time.ToString("yyyy-MM-dd HH:mm:ss"));
                                // Same business-date and shift calculation as for the paying
                                // entry, repeated per entry, so both must change together.
                                strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                                string StartTime = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom).ToString();
                                if (StartTime.Trim() == "")
                                {
                                    tbCIParamArry[27] = new TortaVo.Common.Function.GPParameter("@EndWorkTime", time.ToString("yyyyMMdd"));
                                }
                                else
                                {

                                    if (Convert.ToInt32(time.ToString("HHmm")) < Convert.ToInt32(StartTime))
                                    {
                                        tbCIParamArry[27] = new TortaVo.Common.Function.GPParameter("@EndWorkTime", time.AddDays(-1).ToString("yyyyMMdd"));
                                    }
                                    else
                                    {
                                        tbCIParamArry[27] = new TortaVo.Common.Function.GPParameter("@EndWorkTime", time.ToString("yyyyMMdd"));
                                    }
                                }
                                tbCIParamArry[28] = new TortaVo.Common.Function.GPParameter("@EndUserID", TortaVo.Common.Function.ParamInfo.USER_ID);
                                tbCIParamArry[29] = new TortaVo.Common.Function.GPParameter("@EndPlaceID", TortaVo.Common.Function.ParamInfo.PLACE_ID);
                                tbCIParamArry[30] = new TortaVo.Common.Function.GPParameter("@EndCounterID", TortaVo.Common.Function.ParamInfo.COUNTER_ID);
                                strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                                dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                                if (dt.Rows.Count == 0)
                                {
                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", "1");
                                }
                                else if (dt.Rows.Count == 1)
                                {
                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", dt.Rows[0]["OrderID"].ToString());
                                }
                                else
                                {
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        if (i == dt.Rows.Count - 1)
                                        {
                                            if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time ||
                                                time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                if (time <
                                                    Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd ") +
                                                    dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                    dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                {
                                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time)
                                            {
                                                if (time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") +
                                                    dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" +
                                                    dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                {
                                                    tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                                tbCIParamArry[32] = new TortaVo.Common.Function.GPParameter("Invoice", "0");
                            }
                            // If no slot was set by the shift search, EndOrderID falls back to "1"
                            // so the update never receives an empty parameter slot.
                            if (tbCIParamArry[31] == null)
                            {
                                tbCIParamArry[31] = new TortaVo.Common.Function.GPParameter("@EndOrderID", "1");
                            }

                            // With chkZanshi checked the filled array, time, type and transaction
                            // go to ZanshiJiezhang, and the TBCheckIn update and table release
                            // below are skipped.
                            if (chkZanshi.Checked)
                            {
                                //暂结账操作
                                ZanshiJiezhang(time, tbCIParamArry, type,tran);
                            }
                            else
                            {                               
                                // GetUpdateTBCheckInQuery supplies the statement that consumes the
                                // 33 parameters in slot order.
                                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, GetUpdateTBCheckInQuery(), tbCIParamArry);
                                // The BookingID is read through SqlHelper without tran. An empty
                                // BookingID sets TableState 1 and calls SetBookingId with "1";
                                // otherwise TableState 3 is set. In both cases the table's
                                // InputID, Amount and Deposit are cleared and CheckInTime is set
                                // to the settle time.
                                this.strCom = "SELECT BookingID FROM TBTableList WHERE TableID='" + SqlLiteral(tableID) + "'";
                                if (TortaVo.Common.Function.SqlHelper.ExecuteScalar(this.strCom).ToString().Trim() == "")
                                {
                                    paramArr = new TortaVo.Common.Function.GPParameter[6];
                                    paramArr[0] = new TortaVo.Common.Function.GPParameter("@TableID", tableID);
                                    paramArr[1] = new TortaVo.Common.Function.GPParameter("@TableState", 1);
                                    paramArr[2] = new TortaVo.Common.Function.GPParameter("@InputID", "");
                                    paramArr[3] = new TortaVo.Common.Function.GPParameter("@Amount", "0");
                                    paramArr[4] = new TortaVo.Common.Function.GPParameter("@CheckInTime", time.ToString("yyyy-MM-dd HH:mm:ss"));
                                    paramArr[5] = new TortaVo.Common.Function.GPParameter("@Deposit", "0");
                                    this.strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                                    TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, this.strCom, paramArr);

                                    this.gf.SetBookingId(tran, tableID, "1");
                                }
                                else
                                {
                                    paramArr = new TortaVo.Common.Function.GPParameter[6];
                                    paramArr[0] = new TortaVo.Common.Function.GPParameter("@TableID", tableID);
                                    paramArr[1] = new TortaVo.Common.Function.GPParameter("@TableState", 3);
                                    paramArr[2] = new TortaVo.Common.Function.GPParameter("@InputID", "");
                                    paramArr[3] = new TortaVo.Common.Function.GPParameter("@Amount", "0");
                                    paramArr[4] = new TortaVo.Common.Function.GPParameter("@CheckInTime", time.ToString("yyyy-MM-dd HH:mm:ss"));
                                    paramArr[5] = new TortaVo.Common.Function.GPParameter("@Deposit", "0");
                                    this.strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                                    TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, this.strCom, paramArr);
                                }
                            }
                        }

                        // Runs once after the loop, also when chkZanshi is checked, and uses
                        // inputID from the last entry: every TBCheckIn row whose InputIDP equals
                        // it gets IsSettle=1 and UpState=0.
                        TortaVo.Common.Function.GPParameter[] settleParams = new TortaVo.Common.Function.GPParameter[1];
                        settleParams[0] = new TortaVo.Common.Function.GPParameter("@InputIDP", inputID);
                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(tran, "update TBCheckIn SET IsSettle=1,UpState=0 where  InputIDP = @InputIDP", settleParams);
                        // From here on the database changes are kept; later steps only report
                        // their errors.
                        tran.Commit();
                        committed = true;
                        // The remote push needs both a member touched in this settle and rdoCC or
                        // rdoJF checked, so points awarded with neither radio checked are not
                        // pushed.
                        if (menberID != "" && (rdoCC.Checked || rdoJF.Checked))
                        {
                            // Re-reads the member after the commit so the pushed message and SMS
                            // show the balances as stored; the code expects at least one row.
                            dtTemp = Common.Function.SqlHelper.ExecuteTables("select Point,Amount,phone,CardId,(select SMSYN from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID) SMSYN from TBMenberInfo where MenberID='" + SqlLiteral(menberID) + "'");

                            // Message layout: VPN_ID≡member≡Point≡Amount, then "≌", the last
                            // TBCardBusiness record in array0, "≌" and the phone. array0 holds the
                            // card-payment record if there was one, otherwise the points record.
                            array0 = TortaVo.Common.Function.ParamInfo.VPN_ID + "≡" + menberID + "≡" + dtTemp.Rows[0]["Point"].ToString() + "≡" + dtTemp.Rows[0]["Amount"].ToString()+"≌"+ array0 + "≌" + dtTemp.Rows[0]["phone"].ToString();
                            gf.addServerMemberConsum(array0);

                            //会员消费短信
                            menberID = dtTemp.Rows[0]["phone"].ToString()+"≡"+dtTemp.Rows[0]["Point"].ToString()  +"≡"+    dtTemp.Rows[0]["Amount"].ToString();
                            
                            // menberID was just replaced by "phone≡Point≡Amount", and that text,
                            // not the member ID, is what the print call receives. An SMS is posted
                            // only when LOGIN_GUBUM is 2, 3 or 4 and the member type's SMSYN is
                            // "1".
                            if (TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM==2 || TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 3 || TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 4)
                            {
                                if (dtTemp.Rows[0]["SMSYN"].ToString()=="1")
                                {
                                    NameValueCollection postData = new NameValueCollection();
                                    postData.Add("shopID", TortaVo.Common.Function.ParamInfo.VPN_ID);
                                    postData.Add("tel", dtTemp.Rows[0]["phone"].ToString().Trim());
                                    // The SMS reports the txtCard amount as this settle's
                                    // spending, with the stored cash and point balances.
                                    string con = TortaVo.Common.Function.ParamInfo.SHOP_NM + "会员消费通知：本次消费额为"  +txtCard.Text + "元，您的帐户现金余额为" + dtTemp.Rows[0]["Amount"].ToString()+ "元，积分余额为" + dtTemp.Rows[0]["Point"].ToString() + "分";

                                    postData.Add("con", con);
                                    // The result is not checked. A missing MSW_IP setting or a
                                    // failed request throws after the commit, so it is only shown
                                    // by the catch below.
                                    var result = LoadingYun(postData, TortaVo.Common.Function.ParamInfo.HTTPS+System.Configuration.ConfigurationSettings.AppSettings["MSW_IP"].ToString() + "/Shops/Zalnotia/SendYudingSMS/0");
                                }
                                                        
                            }
                           
                            // When WRITECARDID is "2", the card ID and new balances are written as
                            // "CardId|Amount|Point".
                            if (TortaVo.Common.Function.ParamInfo.WRITECARDID == "2")
                            {
                                TortaVo.Common.Function.M1Card m1 = new TortaVo.Common.Function.M1Card();
                                m1.Write(dtTemp.Rows[0]["CardId"].ToString() + "|" + dtTemp.Rows[0]["Amount"].ToString() + "|" + dtTemp.Rows[0]["Point"].ToString());
                            }
                        }

                        // A non-empty dzkq is posted after the commit with VPN_ID and "≌" in front
                        // of it, whether or not a member was involved.
                        if (dzkq != "")
                        {
                            NameValueCollection postData = new NameValueCollection();
                            postData.Add("var_data", TortaVo.Common.Function.ParamInfo.VPN_ID + "≌" + dzkq);
                            var result = LoadingYun(postData, TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings["MSW_IP"].ToString() + "/Shops/Zalnotia/SetDianziCoupon/0");//发送优惠券                        
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure before commit undoes every write in the transaction and is
                        // then passed to the caller. A failure after commit is only reported,
                        // because the data is already saved.
                        if (committed)
                        {
                            this.ShowMsg(ex.Message);
                        }
                        else
                        {
                            tran.Rollback();
                            // The rethrow reaches the outer catch, so printing and the cash drawer
                            // are skipped for a failed settle.
                            throw ex;
                        }
                    }
                }

                // Printing runs after the transaction is disposed, when PRINTPAGE0 is not "0" and
                // the grid has rows.
                if (TortaVo.Common.Function.ParamInfo.PRINTPAGE0 != "0")
                {
                    if (gvConsum.Rows.Count > 0)
                    {
                        string txtAmountPrepay = "0.0";
                        // The prepaid amount is printed only for type "0" with a positive
                        // txtPriceL; otherwise "0.0".
                        if (Convert.ToDecimal(txtPriceL.Text) > 0 && type == "0")
                        {
                            txtAmountPrepay = Convert.ToDecimal(txtPriceL.Text).ToString("0.0");
                        }
                        string txtMemo0 = txtMemo.Text;
                        // For type "1" an empty txtMemo falls back to txtMemoDJ on the printout.
                        if (type == "1")
                        {
                            if (txtMemo0 == "")
                            {
                                txtMemo0 = txtMemoDJ.Text;
                            }
                        }
                        // Receives the entry list, the paying entry's parameters (or the empty
                        // array), the grid table and menberID, which after a member push holds the
                        // phone and balances text.
                        PrintCheckOutTagS("1", array, txtGuestCount.Text, parameters, (DataTable)gvConsum.DataSource, txtAmountPrepay, txtMemo0,menberID);
                    }                    
                }

                //钱箱控制
                if (TortaVo.Common.Function.ParamInfo.QIANXIANG == "1")
                {
                    // The cash drawer command goes to the default printer's name from a new
                    // PrintDocument.
                    System.Drawing.Printing.PrintDocument myPrintDocument = new System.Drawing.Printing.PrintDocument();
                    string spName = myPrintDocument.PrinterSettings.PrinterName;

                    string order;
                    //清空开钱箱控制变量
                    order = "";
                    //组成开钱箱指令:ESC+p+m+t1+t2(m=0/t1=60/t2=255)
                    order = order + (char)27 + (char)112 + (char)0 + (char)60 + (char)255;
                    //发送开钱箱指令
                    TortaVo.Common.Function.RawPrinterHelper.SendStringToPrinter(spName, order);
                }
               
                // A failed remote step after the commit is only reported above. Any other error
                // is rethrown to the caller with the form still open.
                Close();
            }
            catch (Exception ex)
            {
                // Rethrowing skips Close, so the form stays open with its data after a failure.
                throw ex;
            }
        }

        /// <summary>
        /// Turns a value into text for splicing inside single quotes by doubling each quote: ab'c
        /// becomes ab''c. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #endregion
    }
}
