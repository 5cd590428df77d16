/*
 * Builds and sends the printouts of the checkout form: a customer bill made from the consumption
 * grid and the payment text boxes, kitchen tickets for each preparation place, and delivery slips
 * grouped by printer. btnPrint_Click and PrintTag both turn each gvConsum row into an NM/NUM/PC
 * row of a table from CreatePrintTable(1). Each pairs that table with an array of summary lines
 * and passes both to PrintCheckOutTag. PrintCookTag reloads the bill's lines from the database by
 * txtInputID, replaces composed items with their parts, and sends tables from CreatePrintTable(2)
 * to PrintAddConsmumTagByPage. All of them read switches from ParamInfo, and PrintCookTag reuses
 * the form's strCom field for its SQL text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
	public partial class CheckOutB : BaseForm
	{
		/// <summary>
		/// Any exception here is caught and shown in a message box rather than passed on. That
		/// includes a decimal parse failing on an empty or non-numeric text box, or a null cell
		/// value.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				decimal decSFPrice=0;		//赠送总和

				DataTable dtPrint = CreatePrintTable(1);
				for (int i=0;i<gvConsum.Rows.Count;i++)
				{
					// BuyFlag "1" and "5" take the same priced path. Flags 2, 3 and 4 are handled
					// below, and rows with any other flag print nothing.
					if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="5")  //消费中的正常消费
					{
						DataRow row = dtPrint.NewRow();
						row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
						// When COUNTERPRINTWIDTH is "0", the line always uses SPrice. Otherwise,
						// PRINT_MEM_PRICE "1" combined with a discount selection other than "0"
						// puts ZPrice in parentheses and bases PC on it. Example: with cells
						// holding 20, 18 and 2, NUM becomes "20(18)×2" and PC becomes "36.0"
						// instead of "40.0".
						if(ParamInfo.COUNTERPRINTWIDTH=="0")
						{
							row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
							row["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
						}
						else
						{
							if(ParamInfo.PRINT_MEM_PRICE=="1" && cmbDisCount.SelectedValue.ToString()!="0")
							{
								row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() +"("+ gvConsum.Rows[i].Cells["ZPrice"].Value.ToString()+")×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
								row["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["ZPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
							}
							else
							{
								row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
								row["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
							}
						}
						dtPrint.Rows.Add(row);
					}
					else if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="2")  //消费中的退菜
					{
						//退菜是否打印退菜菜名
						if(ParamInfo.PRINTBACK=="0")
						{
							// Flag 2 rows are listed at zero only when PRINTBACK is "0". Any other
							// value, including "2", which PrintTag accepts, leaves them off this
							// bill.
							DataRow row = dtPrint.NewRow();
							row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
							row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
							row["PC"] = "0.0";
							dtPrint.Rows.Add(row);
						}
					}
					else if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="4")  //消费中的转菜
					{
						//转菜是否打印进菜菜名
						if(ParamInfo.PRINTBACK=="0")
						{
							DataRow row = dtPrint.NewRow();
							row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
							row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
							row["PC"] = "0.0";
							dtPrint.Rows.Add(row);
						}
					}
					else if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="3")  //赠菜
					{
						// Flag 3 rows print whatever PRINTBACK is set to, always with PC "0.0".
						// Their full list value is still added to the gift total, e.g. SPrice 12 ×
						// Counts 2 adds 24.
						DataRow row = dtPrint.NewRow();
						row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString()  + "(赠)";
						row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
						row["PC"] = "0.0";
						dtPrint.Rows.Add(row);
						decSFPrice += Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value);
					}
				}

				// There are seventeen fixed slots. Slots 3 to 12 are filled only when their
				// condition holds and otherwise stay null, so each line keeps its index for the
				// receiving method.
				string[] s = new string[17];
				s[0] = "账单号："+ txtInputID.Text.Trim();
				// PRINTNUMTYPE "0" heads the bill with the table text. Any other value uses
				// characters 8–11 of the trimmed bill number, so a bill number shorter than 12
				// characters throws and ends in the message box.
				if(ParamInfo.PRINTNUMTYPE=="0")
					s[1] = "餐台号：" + txtTable.Text +"   [" + txtGuestCount.Text +"位]";
				else
					s[1] = "顺序号：" + txtInputID.Text.Trim().Substring(8,4) +"   [" + txtGuestCount.Text +"位]";
				// The amount due starts from txtPriceY, while the total line shows txtPrice. Each
				// positive card, coupon, bank, account and txtSy amount below is then subtracted.
				// Example: txtPriceY 200, card 50 and coupon 30 leave "120.0".
				decimal checkOut = Convert.ToDecimal(txtPriceY.Text);
				s[2] = "消费 总 额：" + txtPrice.Text;

				//附加费用
				if(Convert.ToDecimal(txtPrice.Text)<Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
				{
					// The minimum charge line appears only when the consumption total is below
					// txtMin. The deposit, service and discount lines appear only for positive
					// values.
					s[3] = "最低 消 费：" + txtMin.Text;
				}
				if(Convert.ToDecimal(txtDeposit.Text)>0)
				{
					s[4] = "押金 金 额：" + txtDeposit.Text;
				}
				if(Convert.ToDecimal(txtService.Text)>0)
				{
					s[5] = "服  务  费：" + txtService.Text;
				}
				if(Convert.ToDecimal(txtSale.Text)>0)
				{
					// The discount label depends on whether cmbDisCount's value is "0". For any
					// other value, it depends on whether txtName.Tag is blank, so Tag must be
					// non-null then or ToString throws.
					if(cmbDisCount.SelectedValue.ToString()=="0")
					{
						s[6] = "会员卡打折：" + txtSale.Text;
					}
					else
					{
						if(txtName.Tag.ToString().Trim()=="")
						{
							s[6] = "方案 打 折：" + txtSale.Text;
						}
						else
						{
							s[6] = "打折方案/会员卡打折：" + txtSale.Text;
						}
					}
				}
				//3.实收金额
				if(Convert.ToDecimal(txtCard.Text)>0)
				{
					s[7] = "存储卡支付：" + txtCard.Text;
					checkOut -= Convert.ToDecimal(txtCard.Text);
				}
				if(Convert.ToDecimal(txtCoupon.Text)>0)
				{
					s[8] = "代金券卡支付：" + txtCoupon.Text;
					checkOut -= Convert.ToDecimal(txtCoupon.Text);
				}
				if(Convert.ToDecimal(txtBank.Text)>0)
				{
					s[9] = "银行卡支付：" + txtBank.Text;
					checkOut -= Convert.ToDecimal(txtBank.Text);
				}
				if(Convert.ToDecimal(txtGua.Text)>0)
				{
					s[10] = "单位 挂 账：" + txtGua.Text;
					checkOut -= Convert.ToDecimal(txtGua.Text);
				}
				if(Convert.ToDecimal(txtSy.Text)>0)
				{
					s[11] = "任意 打 折：" + txtSy.Text;
					checkOut -= Convert.ToDecimal(txtSy.Text);
				}
				// The gift line appears only when flag 3 rows added a positive total.
				if(Convert.ToDecimal(decSFPrice)>0)
				{
					s[12] = "赠送 金 额：" + decSFPrice.ToString("0.0");
				}
				// The amount due can go negative when payments exceed txtPriceY; -5 prints as
				// "-5.0".
				s[13] =  "应付 金 额：" + checkOut.ToString("0.0");
				s[14] =  "操作员：" + ParamInfo.USER_NAME ;
				// The print time comes from the local clock, in the current culture's default date
				// format.
				s[15] = "打印时间："+DateTime.Now.ToString();
				s[16] = ParamInfo.SHOP_NM +"(Tel:"+ ParamInfo.PHONE +")";
				PrintCheckOutTag(dtPrint, s);

			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message);				
			}
		}

		/// <summary>
		/// Builds the same bill as the print button, with three differences. It has sixteen slots,
		/// because there is no gift total, so the due, operator, time and shop lines sit one index
		/// lower. Flag 2 and 4 rows are listed when PRINTBACK is "0" or "2". Exceptions are
		/// rethrown to the caller.
		/// </summary>
		private void PrintTag()
		{
			try
			{
				string[] s = new string[16] ;
				s[0] = "账单号："+ txtInputID.Text.Trim();
				if(ParamInfo.PRINTNUMTYPE=="0")
					s[1] = "餐台号：" + txtTable.Text +"   [" + txtGuestCount.Text +"位]";
				else
					s[1] = "顺序号：" + txtInputID.Text.Trim().Substring(8,4) +"   [" + txtGuestCount.Text +"位]";
				decimal checkOut = Convert.ToDecimal(txtPriceY.Text);
				s[2] = "消费 总 额：" + txtPrice.Text;

				//附加费用
				if(Convert.ToDecimal(txtPrice.Text)<Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
				{
					s[3] = "最低 消 费：" + txtMin.Text;
				}
				if(Convert.ToDecimal(txtDeposit.Text)>0)
				{
					s[4] = "押金 金 额：" + txtDeposit.Text;
				}
				if(Convert.ToDecimal(txtService.Text)>0)
				{
					s[5] = "服  务  费：" + txtService.Text;
				}
				if(Convert.ToDecimal(txtSale.Text)>0)
				{
					if(cmbDisCount.SelectedValue.ToString()=="0")
					{
						s[6] = "会员卡打折：" + txtSale.Text;
					}
					else
					{
						if(txtName.Tag.ToString().Trim()=="")
						{
							s[6] = "方案 打 折：" + txtSale.Text;
						}
						else
						{
							s[6] = "打折方案/会员卡打折：" + txtSale.Text;
						}
					}
				}
				//3.实收金额
				if(Convert.ToDecimal(txtCard.Text)>0)
				{
					s[7] = "存储卡支付：" + txtCard.Text;
					checkOut -= Convert.ToDecimal(txtCard.Text);
				}
				if(Convert.ToDecimal(txtCoupon.Text)>0)
				{
					s[8] = "代金券卡支付：" + txtCoupon.Text;
					checkOut -= Convert.ToDecimal(txtCoupon.Text);
				}
				if(Convert.ToDecimal(txtBank.Text)>0)
				{
					s[9] = "银行卡支付：" + txtBank.Text;
					checkOut -= Convert.ToDecimal(txtBank.Text);
				}
				if(Convert.ToDecimal(txtGua.Text)>0)
				{
					s[10] = "单位 挂 账：" + txtGua.Text;
					checkOut -= Convert.ToDecimal(txtGua.Text);
				}
				if(Convert.ToDecimal(txtSy.Text)>0)
				{
					s[11] = "任意 打 折：" + txtSy.Text;
					checkOut -= Convert.ToDecimal(txtSy.Text);
				}
				s[12] =  "应付 金 额：" +checkOut.ToString("0.0");
				s[13] =  "操作员：" + ParamInfo.USER_NAME ;
				s[14] = "打印时间："+DateTime.Now.ToString();
				s[15] = ParamInfo.SHOP_NM +"(Tel:"+ ParamInfo.PHONE +")";

				//前台明细打印
				DataTable dtPrint = CreatePrintTable(1);

				for (int i=0;i<gvConsum.Rows.Count;i++)
				{
					if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="1"|| gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="5")  //消费中的正常消费
					{
						DataRow row = dtPrint.NewRow();
						row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();

						if(ParamInfo.COUNTERPRINTWIDTH=="0")
						{
							row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
							row["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
						}
						else
						{
							if(ParamInfo.PRINT_MEM_PRICE=="1" && cmbDisCount.SelectedValue.ToString()!="0")
							{
								row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() +"("+ gvConsum.Rows[i].Cells["ZPrice"].Value.ToString()+")×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
								row["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["ZPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
							}
							else
							{
								row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
								row["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
							}
						}
						dtPrint.Rows.Add(row);
					}
					else if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="2")  //消费中的退菜
					{
						//退菜是否打印退菜菜名
						if(ParamInfo.PRINTBACK=="0" || ParamInfo.PRINTBACK=="2")
						{
							DataRow row = dtPrint.NewRow();
							row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
							row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
							row["PC"] = "0.0";
							dtPrint.Rows.Add(row);
						}
					}
					else if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="4")  //消费中的转菜
					{
						//转菜是否打印进菜菜名
						if(ParamInfo.PRINTBACK=="0" || ParamInfo.PRINTBACK=="2")
						{
							DataRow row = dtPrint.NewRow();
							row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
							row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
							row["PC"] = "0.0";
							dtPrint.Rows.Add(row);
						}
					}
					else if(gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString()=="3")  //赠菜
					{
						// Gift rows are listed at zero, but no total is kept because this bill has
						// no gift line.
						DataRow row = dtPrint.NewRow();
						row["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString()  + "(赠)";
						row["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
						row["PC"] = "0.0";
						dtPrint.Rows.Add(row);
					}
				}
				PrintCheckOutTag(dtPrint,s);
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}

		/// <summary>
		/// Prints kitchen tickets and, when enabled, delivery slips; exceptions propagate to the
		/// caller. Only lines already stored in TBConsumList under txtInputID are printed, so the
		/// grid's unsaved state is not used.
		/// </summary>
		private void PrintCookTag()
		{
			//厨打部分
			DateTime serverTime = gf.GetServerTime();
			DataTable dtPrint=CreatePrintTable(2);
			DataTable dtPrintSplit=CreatePrintTable(2);

			string PST = "";
			try
			{
				// Single quotes are doubled so the bill number stays inside the SQL string
				// literal.
				strCom = "SELECT A.OrderNo OrderNo,A.MenuID MenuID,B.MenuName0 MenuName, " +
					"B.PlaceID PlaceID,A.BuyFlag BuyFlag,A.Memos Memos," +
					"B.UnitName0 UnitName,A.Counts Counts,A.ClassID ClassID " +
					"FROM TBConsumList A " +
					"INNER JOIN ViewMenuList AS B ON A.MenuID = B.MenuID  " +
					"WHERE A.InputID='" + txtInputID.Text.Replace("'", "''") + "'";

				DataTable dtAddList = SqlHelper.ExecuteTables(strCom);

				// Each ClassID 2 row is replaced by one row per component from TBMenuCompose. The
				// name, place and unit come from the menu view; BuyFlag, Memos and OrderNo are
				// copied from the parent. The quantity is Nums times the parent's Counts, e.g. 2
				// per set × 3 sets gives 6.
				DataRow[] dtKindInfo=dtAddList.Select("ClassID=2");
				DataTable dtSubList = new DataTable();
				if(dtKindInfo.Length>0)
				{
					for(int i=0;i<dtKindInfo.Length;i++)
					{
						strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,"
							   + "B.MenuName0 MenuName,B.PlaceID PlaceID,B.UnitName0 UnitName "
							   + "FROM TBMenuCompose A "
							   + "INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID  "
							   + "WHERE A.MenuID='" + dtKindInfo[i]["MenuID"].ToString().Replace("'", "''") + "'";

						dtSubList = SqlHelper.ExecuteTables(strCom);
						for(int j=0;j<dtSubList.Rows.Count;j++)
						{
							DataRow row=dtAddList.NewRow();
							row["MenuID"]=dtSubList.Rows[j]["SubMenuID"].ToString();
							row["MenuName"]=dtSubList.Rows[j]["MenuName"].ToString();
							row["PlaceID"]=dtSubList.Rows[j]["PlaceID"].ToString();
							row["BuyFlag"]=dtKindInfo[i]["BuyFlag"].ToString();
							row["Memos"]=dtKindInfo[i]["Memos"].ToString();
							row["UnitName"] = dtSubList.Rows[j]["UnitName"].ToString();
							row["Counts"] = Convert.ToDecimal(dtSubList.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dtKindInfo[i]["Counts"].ToString());
							row["OrderNo"] = dtKindInfo[i]["OrderNo"].ToString();
							dtAddList.Rows.Add(row);
						}
						//添加完在套菜的子菜单后，移除掉该套菜头记录。
						dtAddList.Rows.Remove(dtKindInfo[i]);
					}
				}

				// Each consuming place gets its own fresh ticket table, and places with no
				// matching rows send nothing. Component rows are counted under their own place,
				// not their parent's.
				strCom = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
				DataTable dtPT = SqlHelper.ExecuteTables(strCom);
				for (int i=0;i<dtPT.Rows.Count;i++)
				{
					dtPrint=CreatePrintTable(2);

					DataRow[] drArr = dtAddList.Select("PlaceID='" + dtPT.Rows[i]["PlaceID"].ToString() + "'");
					for(int j=0;j<drArr.Length;j++)
					{
						DataRow rowtag = dtPrint.NewRow();
						// Any BuyFlag other than "1" gets the <赠送> suffix, not just flag 3. NUM is
						// the count with one decimal followed by "/" and the unit name, e.g. 1.5
						// gives "1.5/" plus the unit.
						if(drArr[j]["BuyFlag"].ToString().Trim()=="1")
						{
							rowtag["NM"] = drArr[j]["MenuName"].ToString() ;
						}
						else
						{
							rowtag["NM"] = drArr[j]["MenuName"].ToString()  + "<赠送>";
						}
						rowtag["NUM"] = Convert.ToDecimal(drArr[j]["Counts"].ToString()).ToString("0.0") + "/" + drArr[j]["UnitName"].ToString();
						rowtag["MSG"] = drArr[j]["Memos"].ToString();
						rowtag["ORD"] = drArr[j]["OrderNo"].ToString() ;

						dtPrint.Rows.Add(rowtag);
					}

					// The print target is chosen as follows. A PlaceID containing a comma gives an
					// empty target regardless of Print0. An empty Print0 or "不打印" skips the place,
					// and "本地打印" gives an empty target. Any other Print0 text is passed on as the
					// target.
					PST = "";
					if(drArr.Length>0)
					{
						if(dtPT.Rows[i]["PlaceID"].ToString().IndexOf(',')>-1)
						{ 
							PST = "";
						}
						else
						{
							if (dtPT.Rows[i]["Print0"].ToString().Trim()=="")
							{
								PST = "不打印";
							}
							else if (dtPT.Rows[i]["Print0"].ToString().Trim()=="不打印")
							{
								PST = "不打印";
							}
							else if(dtPT.Rows[i]["Print0"].ToString().Trim() == "本地打印" )
							{
								PST ="";
							}
							else
							{
								PST = dtPT.Rows[i]["Print0"].ToString().Trim();
							}
						}
						if(PST != "不打印")
						{
							// PRINTTYPE1 "0" sends one ticket holding all of the place's rows. Any
							// other value sends one ticket per row, each copied column by column
							// into a fresh single-row table, so 3 rows give 3 tickets. The title
							// carries the table text or the bill number from index 8, depending on
							// PRINTNUMTYPE.
							if(ParamInfo.PRINTTYPE1 == "0")
							{
								if(ParamInfo.PRINTNUMTYPE=="0")
								{
									PrintAddConsmumTagByPage("点菜单 (" + txtTable.Text.Trim() + ")", "即起", "", PST, dtPrint, txtInputID.Text);
								}
								else
								{
									PrintAddConsmumTagByPage("点菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", PST, dtPrint, txtInputID.Text);
								}
							}
							else
							{
								for (int t=0;t<dtPrint.Rows.Count;t++)
								{
									dtPrintSplit=CreatePrintTable(2);

									DataRow rowSplit = dtPrintSplit.NewRow();
									for(int n=0;n<dtPrint.Columns.Count;n++)
									{
										rowSplit[n] = dtPrint.Rows[t][n];
									}
									dtPrintSplit.Rows.Add(rowSplit);

									if(ParamInfo.PRINTNUMTYPE=="0")
									{
										PrintAddConsmumTagByPage("点菜单 (" + txtTable.Text.Trim() + ")", "即起", "", PST, dtPrintSplit, txtInputID.Text);
									}
									else
									{
										PrintAddConsmumTagByPage("点菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", PST, dtPrintSplit, txtInputID.Text);
									}
								}
							}
					    }
					}
					
				}
				//是否打印传菜单
				if(Convert.ToInt32(ParamInfo.ISPRINTSEND)>0)
				{
					// ISPRINTSEND must parse as an integer or Convert.ToInt32 throws, and only
					// positive values reach here. The query returns places linked to a delivery,
					// ordered by that delivery's printer, so places sharing a printer come out
					// consecutively.
					strCom = "";
					strCom = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A "
						   + "INNER JOIN TBDelivery B "
						   + "ON A.DeliveryID=B.DeliveryID "                          
						   + "WHERE A.IsConsume=1 AND A.DeliveryID<>0 "
						   + "ORDER BY B.Prints";

					dtPT = SqlHelper.ExecuteTables(strCom);

					PST = "";
					dtPrint=CreatePrintTable(2);
					// Rows are collected while the printer matches PST, or while PST is still
					// empty. When the printer changes, the collected table goes to the previous
					// printer and a new table starts. Example: places A and B on P1 and C on P2
					// give one P1 slip with the A and B rows, then a P2 slip with C after the
					// loop.
					for (int i=0;i<dtPT.Rows.Count;i++)
					{	
						if(PST == dtPT.Rows[i]["Print0"].ToString().Trim()||PST=="")
						{
							PST = dtPT.Rows[i]["Print0"].ToString().Trim();
							DataRow[] drArr = dtAddList.Select("PlaceID='" + dtPT.Rows[i]["PlaceID"].ToString() + "'");
							for(int j=0;j<drArr.Length;j++)
							{
								//是否打印川菜
								if(ParamInfo.PRINT_CHUANCAI=="0" && drArr[j]["PlaceID"].ToString()=="01")
								{
								}
								else
								{
									// Place "01" rows are skipped when PRINT_CHUANCAI is "0". On
									// delivery slips ORD is always "0", unlike kitchen tickets,
									// which carry OrderNo.
									DataRow rowtag = dtPrint.NewRow();
									if(drArr[j]["BuyFlag"].ToString().Trim()=="1")
									{
										rowtag["NM"] = drArr[j]["MenuName"].ToString() ;
									}
									else
									{
										rowtag["NM"] = drArr[j]["MenuName"].ToString()  + "<赠送>";
									}
									rowtag["NUM"] = Convert.ToDecimal(drArr[j]["Counts"].ToString()).ToString("0.0") + "/" + drArr[j]["UnitName"].ToString();
									rowtag["MSG"] = drArr[j]["Memos"].ToString();
									rowtag["ORD"] = "0" ;

									dtPrint.Rows.Add(rowtag);
								}
							}
						}
						else
						{
							// A group left with no rows, for instance one holding only skipped
							// "01" rows, sends no slip.
							if(dtPrint.Rows.Count>0)
							{
								if(ParamInfo.PRINTNUMTYPE=="0")
								{
									// With PRINTNUMTYPE "0", the bill number from index 8 fills
									// the second argument. Otherwise that argument gets the same
									// fixed text the kitchen tickets use.
									PrintAddConsmumTagByPage("传菜单 (" + txtTable.Text.Trim() + ")", txtInputID.Text.Substring(8), "", PST, dtPrint, txtInputID.Text);
								}
								else
								{
									PrintAddConsmumTagByPage("传菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", PST, dtPrint, txtInputID.Text);
								}

							}
							dtPrint=CreatePrintTable(2);
							PST = dtPT.Rows[i]["Print0"].ToString().Trim();
							DataRow[] drArr = dtAddList.Select("PlaceID='" + dtPT.Rows[i]["PlaceID"].ToString() + "'");
							for(int j=0;j<drArr.Length;j++)
							{
								//是否打印川菜
								if(ParamInfo.PRINT_CHUANCAI=="0" && drArr[j]["PlaceID"].ToString()=="01")
								{
								}
								else
								{
									DataRow rowtag = dtPrint.NewRow();
									if(drArr[j]["BuyFlag"].ToString().Trim()=="1")
									{
										rowtag["NM"] = drArr[j]["MenuName"].ToString() ;
									}
									else
									{
										rowtag["NM"] = drArr[j]["MenuName"].ToString()  + "<赠送>";
									}
									rowtag["NUM"] = Convert.ToDecimal(drArr[j]["Counts"].ToString()).ToString("0.0") + "/" + drArr[j]["UnitName"].ToString();
									rowtag["MSG"] = drArr[j]["Memos"].ToString();
									rowtag["ORD"] = "0" ;

									dtPrint.Rows.Add(rowtag);
								}
							}
						}
					}
					// The last group meets no printer change inside the loop, so it is sent here.
					if(dtPrint.Rows.Count>0)
					{
						if(ParamInfo.PRINTNUMTYPE=="0")
						{
							PrintAddConsmumTagByPage("传菜单 (" + txtTable.Text.Trim() + ")", txtInputID.Text.Substring(8), "", PST, dtPrint, txtInputID.Text);
						}
						else
						{
							PrintAddConsmumTagByPage("传菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", PST, dtPrint, txtInputID.Text);
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Closing the form raises FormClosing and then FormClosed, which run the two handlers
		/// below.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CheckOutB_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Unless KEXIAN is "0", the customer display switches to Change mode and shows
			// txtPriceL once the form has closed.
			if(ParamInfo.KEXIAN!="0")
			{
				disliay.DispiayType = CustomerDispiayType.Change;
				disliay.DisplayData(txtPriceL.Text);
			}
		}        

		private void Listener_ScanerEvent(ScanerHook.ScanerCodes codes)
		{
			// Scans are ignored unless this form is the active form.
			if(this!=Form.ActiveForm) return;
			if(pnlCC.Visible)
			{
				// Results of one character or fewer are dropped. txtCardCC is filled only while
				// pnlCC is visible and WRITECARDID is "1".
				if(codes.Result.Length>1 && ParamInfo.WRITECARDID=="1")
				{
					txtCardCC.Text = codes.Result;
				}
			}
		}

		private void CheckOutB_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The listener is stopped during FormClosing, which runs before the FormClosed display
			// update.
			listener.Stop();
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only when disposing is true, while base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
