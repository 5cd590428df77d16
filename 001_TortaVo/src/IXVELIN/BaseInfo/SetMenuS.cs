/*
 * Builds and edits a set-menu item: a list of ordinary dishes with quantities, plus the set's own
 * number, name, prices and flags. The constructor stores the set's ID, and Load fills two grids.
 * The right grid, dtSub, holds the current composition. The left grid holds the dishes that can be
 * picked, filtered by the search box. Add and remove actions change only the in-memory dtSub.
 * Nothing is written until Save, which inserts new rows when the stored ID is "0" and otherwise
 * updates the existing rows and rewrites the composition. GetPYString builds the uppercase
 * initials that are saved as the set's QueryID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Text;
 

namespace TortaVo.IXVELIN.BaseInfo
{
	/// <summary>
	/// frmSetMenuS 的摘要说明。
	/// </summary>
	public class SetMenuS : TortaVo.Common.Controls.BaseForm
	{
		#region 窗体部分
		/// <summary>
		/// Right-hand grid bound to dtSub; its columns are GoodsName, Nums, SPrice and SubMenuID.
		/// </summary>
		private System.Windows.Forms.DataGridView gvSubMenu;
		private TortaVo.Common.Controls.NumTextBox txtNum;
		private TortaVo.Common.Controls.ImageButton btnAdd;
		private System.Windows.Forms.Label lbNum;
		private TortaVo.Common.Controls.ImageButton btnDel;
		private System.Windows.Forms.Label lbSubCode;
		private System.Windows.Forms.TextBox txtSubID;
		/// <summary>
		/// Left-hand grid of candidate dishes filled by GetMenuInfo; its MenuID0, MenuName0 and
		/// SPrice0 cells feed AddGoods.
		/// </summary>
		private System.Windows.Forms.DataGridView gvShow;
		private TortaVo.Common.Controls.ImageButton btnSave;
		private System.Windows.Forms.Label lbName0;
		private System.Windows.Forms.Label lbName1;
		private System.Windows.Forms.TextBox txtName0;
		private System.Windows.Forms.TextBox txtName1;
		private TortaVo.Common.Controls.NumTextBox txtSPrice;
		private System.Windows.Forms.Label lbSPrice;
        private TortaVo.Common.Controls.NumTextBox txtIsMCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private TortaVo.Common.Controls.NumTextBox txtMPrice;
        private System.Windows.Forms.CheckBox chkIsShowClient;
        private System.Windows.Forms.Label lbMsg;
	
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The set's ID passed in by the caller; "0" selects the create path on load and on save,
		/// and any other value is treated as an existing set to edit.
		/// </summary>
		private string menuID_="";
		/// <summary>
		/// Working copy of the set's composition. It is loaded once from TBMenuCompose, changed in
		/// memory by AddGoods and ReduceGoods, and written back row by row on save.
		/// </summary>
		private System.Data.DataTable dtSub=new System.Data.DataTable();
		private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Nums;
		private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn SubMenuID;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn MenuID0;
		private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
		private System.Windows.Forms.DataGridViewTextBoxColumn UnitName0;
		private System.Windows.Forms.DataGridViewTextBoxColumn SPrice0;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private System.Windows.Forms.Label label1;
		private NumTextBox txtID;
		
		public SetMenuS(string menuID)
		{
			InitializeComponent();
			menuID_=menuID;
		}
		

		//载入页面
		private void SetMenuS_Load(object sender, System.EventArgs e)
		{
			// The composition and dish lists are loaded before the licence check, so the data is
			// still shown when saving is blocked.
			try
			{
				GetSubMenuInfo();
				GetMenuInfo();
				//网络认证
                if (ParamInfo.LOGIN_GUBUM==0 || ParamInfo.LOGIN_GUBUM==2)
                {
                    // With LOGIN_GUBUM equal to 0 or 2, only Save is disabled; adding and removing
                    // dishes still work but cannot be stored.
                    btnSave.Enabled=false;
                    lbMsg.Text="因未申请网络认证，不能使用此功能！";
                    lbMsg.Visible=true;
                    return;
                }
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
	}
		
		//加载套餐内容
		void  GetSubMenuInfo()
		{
			try
			{
				// Each composition row's name and price come from correlated subqueries on
				// ViewMenuList keyed by SubMenuID, so a dish missing from that view shows an empty
				// name and price.
				strCom="SELECT (SELECT  MenuName0 FROM ViewMenuList WHERE MenuID=SubMenuID) GoodsName,Nums,(SELECT SPrice FROM ViewMenuList WHERE MenuID=SubMenuID) SPrice,SubMenuID FROM TBMenuCompose WHERE MenuID='"+menuID_.Replace("'","''")+"'";
				dtSub=SqlHelper.ExecuteTables(strCom);
				gvSubMenu.DataSource=dtSub;
				// Nothing to remove when the set has no dishes yet; AddGoods re-enables the
				// button.
				if (gvSubMenu.Rows.Count==0)
				{
					btnDel.Enabled=false;
				}
				//显示套餐信息
				if (menuID_.Trim()!="0")
				{
					// MenuName0 is selected twice, so MenuName1 on the form always starts equal to
					// MenuName0.
					strCom="SELECT MenuName0,MenuName0 MenuName1,SPrice,MPrice,IsMCount,IsShowClient FROM ViewMenuList WHERE  MenuID='"+menuID_.Replace("'","''")+"'";
					DataTable dt1=SqlHelper.ExecuteTables(strCom);
					if (dt1.Rows.Count>0)
					{
						// The ID box is locked so an existing set's number cannot be changed while
						// editing.
						txtID.Text=menuID_;
						txtID.Enabled=false;
						txtName0.Text=dt1.Rows[0]["MenuName0"].ToString();
						txtName1.Text=dt1.Rows[0]["MenuName1"].ToString();
						txtSPrice.Text=dt1.Rows[0]["SPrice"].ToString();
                        txtMPrice.Text=dt1.Rows[0]["MPrice"].ToString();
                        txtIsMCount.Text=dt1.Rows[0]["IsMCount"].ToString();
                        // IsShowClient is compared as text, so only a value that prints as "1"
                        // ticks the box.
                        if (dt1.Rows[0]["IsShowClient"].ToString()=="1")
                        {
                            chkIsShowClient.Checked=true;
                        }
                        else
                        {
                            chkIsShowClient.Checked=false;
                        }
					}
					else
					{
						// The ID was not found in the view: the form falls back to blank names and
						// zero prices.
						txtID.Text="";
						txtName0.Text="";
						txtName1.Text="";
						txtSPrice.Text="0";
                        txtMPrice.Text="0";
                        txtIsMCount.Text="0";
					}
				}
			}
			catch(Exception ex)
			{
				// Errors are passed up to SetMenuS_Load, whose catch shows them; GetMenuInfo and
				// the licence check are then skipped.
				throw ex;
			}
		}

		//加载菜品
		void GetMenuInfo()
		{
			try
			{
				// Offers only sellable, non-set dishes (IsCompo=0, IsSale=1, useYn=0, ClassID>3)
				// whose ID or QueryID contains the search text; an empty box matches every such
				// dish.
				strCom="SELECT MenuID MenuID0,SPrice SPrice0,MenuName0 AS MenuName0,UnitName0 "+
					" FROM ViewMenuList WHERE ClassID>3 AND IsCompo=0 AND useYn=0 AND IsSale=1 AND (MenuID  LIKE '%"+txtSubID.Text.Replace("'","''")+"%' OR  QueryID LIKE '%"+txtSubID.Text.Replace("'","''")+"%')";
					
				DataTable dt=SqlHelper.ExecuteTables(strCom);
				gvShow.DataSource=dt;
				// With no matching dish there is no row for AddGoods to read, so Add is disabled.
				if (dt.Rows.Count==0)
				{
					btnAdd.Enabled=false;
				}
				else
				{
					btnAdd.Enabled=true;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}

		//菜品选择
		private void txtSubID_TextChanged(object sender, System.EventArgs e)
		{
			// Re-queries the database on every keystroke in the search box.
			GetMenuInfo();
		}

		//加入配置
		void AddGoods()
		{
			try
			{
				// Needs a selected dish in the left grid; without one, nothing happens.
				if (gvShow.CurrentRow==null)
				{
					return;
				}
				// An empty quantity counts as 1.
				if (txtNum.Text.Trim()=="")
				{
					txtNum.Text="1";
				}
				int n=-1;
				// Looks for the chosen dish already in the set, comparing trimmed SubMenuID text
				// with the grid's MenuID0.
				for (int i=0;i<dtSub.Rows.Count;i++)
				{
					if (dtSub.Rows[i]["SubMenuID"].ToString().Trim()==gvShow.CurrentRow.Cells["MenuID0"].Value.ToString())
					{
						n=i;
						break;
					}
				}
				
				// A dish already present gets its quantity increased instead of a duplicate row,
				// e.g. Nums 2 plus an entry of 3 gives 5. Non-numeric text makes Convert.ToDecimal
				// throw, and the message box shows the error.
				if (n!=-1)
				{
					if (n!=-1)dtSub.Rows[n]["Nums"]=Convert.ToDecimal(dtSub.Rows[n]["Nums"])+Convert.ToDecimal(txtNum.Text);
					SqlHelper.ExecuteNonQuery(strCom);
				}
				else
				{
					// A new dish gets a fresh dtSub row copied from the selected left-grid row,
					// with the typed quantity.
					DataRow dr=dtSub.NewRow();
					dr["GoodsName"]=gvShow.CurrentRow.Cells["MenuName0"].Value.ToString();
					dr["Nums"]=txtNum.Text;
					dr["SPrice"]=gvShow.CurrentRow.Cells["SPrice0"].Value.ToString();
					dr["SubMenuID"]=gvShow.CurrentRow.Cells["MenuID0"].Value.ToString();
					dtSub.Rows.Add(dr);
				}

				// The set now has at least one dish, so removal is allowed again.
				btnDel.Enabled=true;
				gvSubMenu.DataSource=dtSub;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			AddGoods();
		}

		//去除
		void ReduceGoods()
		{
			try
			{
				// Removes the first dtSub row whose SubMenuID matches the selected right-grid row;
				// the whole row goes regardless of its quantity.
				DataRow[] dr=dtSub.Select("SubMenuID='"+gvSubMenu.CurrentRow.Cells["SubMenuID"].Value.ToString()+"'");
				if (dr.Length>0)
				{
					dtSub.Rows.Remove(dr[0]);
				}
				gvSubMenu.DataSource=dtSub;
				// Once the last dish is gone, Delete is disabled until something is added.
				if (dtSub.Rows.Count==0)
				{
					btnDel.Enabled=false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			ReduceGoods();
		}
		//方向选择
		private void txtSubID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Up (38) or Down (40) in the search box moves focus to the dish grid for keyboard
			// selection.
			if (e.KeyValue==38 || e.KeyValue==40)
			{
				gvShow.Focus();
			}
		}

		//选择菜品
		private void gvShow_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			// Clicking a dish puts the cursor in the quantity box with its text selected, ready
			// for overtyping before Enter adds it.
			txtNum.Focus();
			txtNum.SelectAll();
		}
	
		private void gvShow_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			AddGoods();
		}

		//菜品删除
		private void gvSubMenu_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			ReduceGoods();
		}
		//数量输入
		private void txtNum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyValue==38 || e.KeyValue==40)
			{
				gvShow.Focus();
			}
		}
	
		/// <summary>
		/// Also wired to the right grid's KeyPress, so typing in either grid jumps to the quantity
		/// box.
		/// </summary>
		private void gvShow_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			txtNum.Focus();
			txtNum.SelectAll();
		}

		private void txtNum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (char 13) in the quantity box adds the selected dish, the same as the Add
			// button.
			if (e.KeyChar==13)
			{
				AddGoods();
			}
		}

		//保存修改
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checks run in order: ID, name, composition, price. The first failure shows a
				// message and stops the save.
				if (txtID.Text.Trim()=="")
				{
					MessageBox.Show("请输入套餐编号！");
					txtID.Focus();
					return;
				}
				if (txtName0.Text.Trim()=="")
				{
					ShowMsg("请输入套餐名称！");
					txtName0.Focus();
					return;
				}
				// The hidden second name defaults to the first.
				if (txtName1.Text.Trim()=="")
				{
					txtName1.Text=txtName0.Text;
				}
				// A set must contain at least one dish to be saved.
				if (dtSub.Rows.Count==0)
				{
					ShowMsg("请设定套餐的菜品信息！");
					return;
				}
				if (txtSPrice.Text.Trim()=="")
				{
					ShowMsg("请输入套餐价格！");
					txtSPrice.Focus();
					return;
				}
		

				//更新菜品表
				if (menuID_=="0")
				{
					// On create, refuses an ID that already exists in TBMenuList, comparing the
					// count's text with "0".
					if (SqlHelper.ExecuteScalar("select count(*) from TBMenuList where MenuID='"+txtID.Text.Replace("'","''")+"'").ToString()!="0")
					{
						ShowMsg("此编号已经存在，请设定其它菜品编号！");
						return;
					}
					// Inserts the set's header row. IsCompo=1 marks it as a set, which also keeps
					// it out of GetMenuInfo's list (IsCompo=0). MenuName1 takes txtName0, not
					// txtName1.
					GPParameter[] para=new GPParameter[25];
					para[0]=new GPParameter("@MenuID",this.txtID.Text);
					para[1]=new GPParameter("@MenuName0",this.txtName0.Text);
					para[2]=new GPParameter("@MenuName1",this.txtName0.Text);
					// Search code is the uppercase initials of the name, e.g. a name "A套餐" gives
					// "A" plus one letter from GetPYChar for each of the other two characters.
					para[3]=new GPParameter("@QueryID",GetPYString(this.txtName0.Text).ToUpper());
					para[4]=new GPParameter("@ClassID","2");  
					para[5]=new GPParameter("@UnitID","0");
					para[6]=new GPParameter("@Rate","0");
					para[7]=new GPParameter("@OrderID","1");
					para[8]=new GPParameter("@RemarkName0","");
					para[9]=new GPParameter("@RemarkName1","");
					para[10]=new GPParameter("@IsSale","1");
					para[11]=new GPParameter("@PlaceID","");
					para[12]=new GPParameter("@IsCompo","1");
					para[13]=new GPParameter("@IsStock","0");
					para[14]=new GPParameter("@AlarmStock","0");
					para[15]=new GPParameter("@IsDiscount","0");
					para[16]=new GPParameter("@IsStop","0");
					para[17]=new GPParameter("@IsSeason","0");
					para[18]=new GPParameter("@IsService","0");
					para[19]=new GPParameter("@IsMCount",txtIsMCount.Text);
                    para[20]=new GPParameter("@IsShowClient",chkIsShowClient.Checked);
                    para[21]=new GPParameter("@useYn","0"); 
					para[22]=new GPParameter("@IsHotMenu","0"); 
					para[23]=new GPParameter("@Time1","0"); 
					para[24]=new GPParameter("@Time2","0");
					strCom="INSERT INTO TBMenuList ";
                    strCom+="(MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,IsHotMenu,Time1,Time2)";
					strCom+="VALUES";
                    strCom+="(@MenuID,@MenuName0,@MenuName1,@QueryID,@ClassID,@UnitID,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn,@IsHotMenu,@Time1,@Time2)";
					SqlHelper.ExecuteNonQuery(strCom,para);

					//规格
					para=new GPParameter[10];
					para[0]=new GPParameter("@MenuID",txtID.Text);
					para[1]=new GPParameter("@SpeckID","1");
					para[2]=new GPParameter("@SpeckName","");
					para[3]=new GPParameter("@SPrice",txtSPrice.Text);
					para[4]=new GPParameter("@CPrice","0");
					para[5]=new GPParameter("@MPrice",txtMPrice.Text);
					para[6]=new GPParameter("@WPrice",txtMPrice.Text);
					para[7]=new GPParameter("@Stock","0");
					para[8]=new GPParameter("@AlarmStock","0");
					para[9]=new GPParameter("@IsSale","1");
                    SqlHelper.ExecuteNonQuery("insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,WPrice,Stock,AlarmStock,IsSale)values(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@MPrice,@WPrice,@Stock,@AlarmStock,@IsSale)",para);
					
					//菜色配方	
					for (int i=0;i<dtSub.Rows.Count;i++)
					{
						para=new GPParameter[3];
						// Composition rows for a new set are keyed by the entered ID with "1"
						// appended, e.g. 123 is stored as 1231.
						para[0]=new GPParameter("@MenuID",txtID.Text+"1");
						para[1]=new GPParameter("@SubMenuID",dtSub.Rows[i]["SubMenuID"]);
						para[2]=new GPParameter("@Nums",dtSub.Rows[i]["Nums"]);
						strCom="INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums)"+
							"VALUES(@MenuID,@SubMenuID,@Nums)";
						SqlHelper.ExecuteNonQuery(strCom,para);
					}

				}
				//修改菜品
				else
				{
					//更新菜品表
                    GPParameter[] para=new GPParameter[6];
					// Header and price updates use txtID without its last character, e.g. 1231
					// becomes 123; txtID cannot be empty here because that case returned earlier.
					para[0]=new GPParameter("@MenuID",txtID.Text.Substring(0,txtID.Text.Length-1));
					para[1]=new GPParameter("@MenuName0",this.txtName0.Text);
					para[2]=new GPParameter("@MenuName1",this.txtName0.Text);
					para[3]=new GPParameter("@QueryID",GetPYString(this.txtName0.Text).ToUpper());
                    para[4]=new GPParameter("@IsMCount",txtIsMCount.Text);
                    para[5]=new GPParameter("@IsShowClient",chkIsShowClient.Checked);
                    strCom="UPDATE TBMenuList SET MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,IsMCount=@IsMCount,IsShowClient=@IsShowClient WHERE MenuID=@MenuID";
					SqlHelper.ExecuteNonQuery(strCom,para);
			
					//规格
					para=new GPParameter[6];
					para[0]=new GPParameter("@MenuID",txtID.Text.Substring(0,txtID.Text.Length-1));
					para[1]=new GPParameter("@SpeckID","1");
					para[2]=new GPParameter("@SPrice",txtSPrice.Text);
					// On edit CPrice takes the sale price, while the create path stores 0.
					para[3]=new GPParameter("@CPrice",txtSPrice.Text);
					para[4]=new GPParameter("@MPrice",txtMPrice.Text);
					para[5]=new GPParameter("@WPrice",txtMPrice.Text);
					strCom="UPDATE TBMenuSpeck SET SPrice=@SPrice,CPrice=@CPrice,MPrice=@MPrice,WPrice=@WPrice WHERE MenuID=@MenuID and SpeckID=@SpeckID";
					SqlHelper.ExecuteNonQuery(strCom,para);
				
					//菜色配方
					para=new GPParameter[1];
					// The composition is replaced in full: every row for the full txtID is
					// deleted, then each dtSub row is re-inserted. Removed dishes disappear and
					// edited quantities take effect.
					para[0]=new GPParameter("@MenuID",txtID.Text);
					strCom="DELETE FROM TBMenuCompose WHERE MenuID=@MenuID";
					SqlHelper.ExecuteNonQuery(strCom,para);
					for (int j=0;j<dtSub.Rows.Count;j++)
					{
						para=new GPParameter[3];
						para[0]=new GPParameter("@MenuID",txtID.Text);
						para[1]=new GPParameter("@SubMenuID",dtSub.Rows[j]["SubMenuID"]);
						para[2]=new GPParameter("@Nums",dtSub.Rows[j]["Nums"]);
						strCom="INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums)"+
							"VALUES(@MenuID,@SubMenuID,@Nums)";
						SqlHelper.ExecuteNonQuery(strCom,para);
					}

				}
				//消息提示
				ShowMsg("设定套餐成功！");
				// The form closes only after every statement has run; an exception leaves it open
				// with an error box.
				Close();

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}
		
	
		//拼音运算
		public string GetPYString(string str)
		{
			// Keeps printable ASCII and spaces as they are, turns the two full-width brackets into
			// ASCII ones, and replaces every other character with one initial from GetPYChar.
			string tempstr="";
			foreach(char c in str)
			{
				// 32 to 126 covers the space and the visible ASCII characters; 65288 and 65289 are
				// the full-width brackets that the existing comment refers to.
				if((int)c>=33 && (int)c<=126||(int)c==32||(int)c==65288||(int)c==65289)//是否是英文或者中文（中文括号）
				{
					if((int)c==65288||(int)c==65289)        //中文括号
					{
						if((int)c==65288)
							tempstr =tempstr+"(";
						if((int)c==65289)
							tempstr =tempstr+")";
					}
					else
						tempstr =tempstr+ c.ToString();
				}
				else
				{
					// Non-ASCII characters add one letter or "*", so the result has one character
					// per input character.
					tempstr +=GetPYChar(c.ToString());
				}
			}
			return tempstr;
		}

		public string GetPYChar(string  c) 
		{ 
			// This array is replaced on the next line; GetBytes sets the real length.
			byte[] array=new byte[2]; 
			// Encodes with the GB2312 code page (936), which orders the characters by their pinyin.
			// A character that encodes to a single byte falls back to "*"
			// below.
			array=System.Text.Encoding.GetEncoding(936).GetBytes(c); 
			// Single-byte results, and the empty result for an empty string, give "*".
			if (array.Length<2)
				return "*";
			// Combines the two bytes into one big-endian number for the range tests below, e.g.
			// bytes 176 and 161 give 176*256+161 = 45217.
			int i=array[0]*256+array[1]; 
			// These four exact codes are mapped before the range tests and override them.
			if(i==58557)
				return "H"; 
			if(i==63182)
				return "X";  
			if(i==60105)
				return "S";  
			if(i==59627)
				return "H";  

			 
			// Codes below the first range give "*". After that, each test returns the letter for
			// the first upper bound that the code is below, so 45217 returns "A" and 45253 returns
			// "B". There is no "I", "U" or "V" range.
			if (i<45217)
				return "*";   

			if(i<45253) 
				return "A"; 
			if(i<45761) 
				return "B"; 
			if(i<46318) 
				return "C"; 
			if(i<46826) 
				return "D"; 
			if(i<47010) 
				return "E"; 
			if(i<47297) 
				return "F"; 
			if(i<47614) 
				return "G"; 
			if(i<48119) 
				return "H"; 
			if(i<49062) 
				return "J"; 
			if(i<49324) 
				return "K"; 
			if(i<49896) 
				return "L"; 
			if(i<50371) 
				return "M";       
			if(i<50614) 
				return "N"; 
			if(i<50622) 
				return "O"; 
			if(i<50906) 
				return "P"; 
			if(i<51387) 
				return "Q"; 
			if(i<51446) 
				return "R"; 
			if(i<52218) 
				return "S"; 
			if(i<52698) 
				return "T"; 
			if(i<52980) 
				return "W"; 
			if(i<53689) 
				return "X"; 
			if(i<54481) 
				return "Y"; 
			if(i<55290) 
				return "Z";
			// Codes at or above the last bound also give "*".
			return "*";
		} 

		private void txtName0_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps the hidden second name equal to the first on every edit, and also while
			// GetSubMenuInfo fills txtName0.
			txtName1.Text=txtName0.Text;
		}

		private void txtSPrice_TextChanged(object sender, System.EventArgs e)
		{
			// Any change to the sale price, including the one made on load, overwrites the
			// platform price. On load txtMPrice is set after txtSPrice, so the stored MPrice is
			// kept.
			txtMPrice.Text=txtSPrice.Text;
		}
		#region 释放资源
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base form then runs
			// its own cleanup.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion
		#region 设计器主持代码
		/// <summary>
		/// 设计器支持所需的方法,不能修改方法里的所有内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetMenuS));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gvSubMenu = new System.Windows.Forms.DataGridView();
			this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SubMenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtNum = new TortaVo.Common.Controls.NumTextBox();
			this.btnAdd = new TortaVo.Common.Controls.ImageButton();
			this.lbNum = new System.Windows.Forms.Label();
			this.btnDel = new TortaVo.Common.Controls.ImageButton();
			this.lbSubCode = new System.Windows.Forms.Label();
			this.txtSubID = new System.Windows.Forms.TextBox();
			this.gvShow = new System.Windows.Forms.DataGridView();
			this.MenuID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UnitName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnSave = new TortaVo.Common.Controls.ImageButton();
			this.lbName0 = new System.Windows.Forms.Label();
			this.lbName1 = new System.Windows.Forms.Label();
			this.txtName0 = new System.Windows.Forms.TextBox();
			this.txtName1 = new System.Windows.Forms.TextBox();
			this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
			this.lbSPrice = new System.Windows.Forms.Label();
			this.txtIsMCount = new TortaVo.Common.Controls.NumTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtMPrice = new TortaVo.Common.Controls.NumTextBox();
			this.chkIsShowClient = new System.Windows.Forms.CheckBox();
			this.lbMsg = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtID = new TortaVo.Common.Controls.NumTextBox();
			((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvShow)).BeginInit();
			this.SuspendLayout();
			// 
			// gvSubMenu
			// 
			this.gvSubMenu.AllowUserToAddRows = false;
			this.gvSubMenu.AllowUserToDeleteRows = false;
			this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.Nums,
            this.SPrice,
            this.SubMenuID,
            this.dataGridViewTextBoxColumn5});
			this.gvSubMenu.Location = new System.Drawing.Point(444, 29);
			this.gvSubMenu.Name = "gvSubMenu";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvSubMenu.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gvSubMenu.RowHeadersVisible = false;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.gvSubMenu.RowTemplate.Height = 23;
			this.gvSubMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvSubMenu.Size = new System.Drawing.Size(385, 328);
			this.gvSubMenu.TabIndex = 16;
			this.gvSubMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSubMenu_CellMouseDoubleClick);
			this.gvSubMenu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvShow_KeyPress);
			// 
			// GoodsName
			// 
			this.GoodsName.DataPropertyName = "GoodsName";
			this.GoodsName.HeaderText = "菜品名称";
			this.GoodsName.Name = "GoodsName";
			this.GoodsName.ReadOnly = true;
			this.GoodsName.Width = 160;
			// 
			// Nums
			// 
			this.Nums.DataPropertyName = "Nums";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Nums.DefaultCellStyle = dataGridViewCellStyle4;
			this.Nums.HeaderText = "数量";
			this.Nums.Name = "Nums";
			this.Nums.ReadOnly = true;
			this.Nums.Width = 60;
			// 
			// SPrice
			// 
			this.SPrice.DataPropertyName = "SPrice";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.SPrice.DefaultCellStyle = dataGridViewCellStyle5;
			this.SPrice.HeaderText = "单价";
			this.SPrice.Name = "SPrice";
			this.SPrice.ReadOnly = true;
			this.SPrice.Width = 70;
			// 
			// SubMenuID
			// 
			this.SubMenuID.DataPropertyName = "SubMenuID";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.SubMenuID.DefaultCellStyle = dataGridViewCellStyle6;
			this.SubMenuID.HeaderText = "菜品代码";
			this.SubMenuID.Name = "SubMenuID";
			this.SubMenuID.ReadOnly = true;
			this.SubMenuID.Width = 70;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn5.HeaderText = "";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			// 
			// txtNum
			// 
			this.txtNum.Location = new System.Drawing.Point(350, 117);
			this.txtNum.Name = "txtNum";
			this.txtNum.Size = new System.Drawing.Size(71, 21);
			this.txtNum.TabIndex = 24;
			this.txtNum.Text = "1";
			this.txtNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNum_KeyDown);
			this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.Transparent;
			this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAdd.FlatAppearance.BorderSize = 0;
			this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAdd.ForeColor = System.Drawing.Color.White;
			this.btnAdd.Location = new System.Drawing.Point(319, 153);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(113, 29);
			this.btnAdd.TabIndex = 21;
			this.btnAdd.Text = "> 添加 >";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lbNum
			// 
			this.lbNum.Location = new System.Drawing.Point(306, 117);
			this.lbNum.Name = "lbNum";
			this.lbNum.Size = new System.Drawing.Size(38, 18);
			this.lbNum.TabIndex = 23;
			this.lbNum.Text = "数量";
			this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnDel
			// 
			this.btnDel.BackColor = System.Drawing.Color.Transparent;
			this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
			this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnDel.FlatAppearance.BorderSize = 0;
			this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDel.ForeColor = System.Drawing.Color.Red;
			this.btnDel.Location = new System.Drawing.Point(319, 222);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(113, 29);
			this.btnDel.TabIndex = 22;
			this.btnDel.Text = "< 删除 <";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// lbSubCode
			// 
			this.lbSubCode.Location = new System.Drawing.Point(10, 12);
			this.lbSubCode.Name = "lbSubCode";
			this.lbSubCode.Size = new System.Drawing.Size(100, 14);
			this.lbSubCode.TabIndex = 20;
			this.lbSubCode.Text = "商品编号/拼音码";
			this.lbSubCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSubID
			// 
			this.txtSubID.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSubID.Location = new System.Drawing.Point(114, 7);
			this.txtSubID.Name = "txtSubID";
			this.txtSubID.Size = new System.Drawing.Size(180, 21);
			this.txtSubID.TabIndex = 21;
			this.txtSubID.TextChanged += new System.EventHandler(this.txtSubID_TextChanged);
			this.txtSubID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSubID_KeyDown);
			// 
			// gvShow
			// 
			this.gvShow.AllowUserToAddRows = false;
			this.gvShow.AllowUserToDeleteRows = false;
			this.gvShow.AllowUserToOrderColumns = true;
			this.gvShow.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gvShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ActiveCaption;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.gvShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID0,
            this.MenuName0,
            this.UnitName0,
            this.SPrice0,
            this.dataGridViewTextBoxColumn6});
			this.gvShow.Location = new System.Drawing.Point(11, 34);
			this.gvShow.MultiSelect = false;
			this.gvShow.Name = "gvShow";
			this.gvShow.ReadOnly = true;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvShow.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.gvShow.RowHeadersVisible = false;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
			this.gvShow.RowsDefaultCellStyle = dataGridViewCellStyle9;
			this.gvShow.RowTemplate.Height = 23;
			this.gvShow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gvShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvShow.Size = new System.Drawing.Size(283, 459);
			this.gvShow.TabIndex = 19;
			this.gvShow.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShow_CellMouseClick);
			this.gvShow.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShow_CellMouseDoubleClick);
			// 
			// MenuID0
			// 
			this.MenuID0.DataPropertyName = "MenuID0";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.MenuID0.DefaultCellStyle = dataGridViewCellStyle10;
			this.MenuID0.HeaderText = "菜品代码";
			this.MenuID0.Name = "MenuID0";
			this.MenuID0.ReadOnly = true;
			this.MenuID0.Width = 60;
			// 
			// MenuName0
			// 
			this.MenuName0.DataPropertyName = "MenuName0";
			this.MenuName0.HeaderText = "菜品名称";
			this.MenuName0.Name = "MenuName0";
			this.MenuName0.ReadOnly = true;
			this.MenuName0.Width = 140;
			// 
			// UnitName0
			// 
			this.UnitName0.DataPropertyName = "UnitName0";
			this.UnitName0.HeaderText = "计量单位";
			this.UnitName0.Name = "UnitName0";
			this.UnitName0.ReadOnly = true;
			this.UnitName0.Width = 60;
			// 
			// SPrice0
			// 
			this.SPrice0.DataPropertyName = "SPrice0";
			this.SPrice0.HeaderText = "SPrice0";
			this.SPrice0.Name = "SPrice0";
			this.SPrice0.ReadOnly = true;
			this.SPrice0.Visible = false;
			this.SPrice0.Width = 5;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn6.HeaderText = "";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.ReadOnly = true;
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
			this.btnSave.Location = new System.Drawing.Point(710, 457);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(119, 36);
			this.btnSave.TabIndex = 28;
			this.btnSave.Text = "保  存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lbName0
			// 
			this.lbName0.Location = new System.Drawing.Point(580, 380);
			this.lbName0.Name = "lbName0";
			this.lbName0.Size = new System.Drawing.Size(92, 14);
			this.lbName0.TabIndex = 95;
			this.lbName0.Text = "套餐名称";
			this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbName1
			// 
			this.lbName1.Location = new System.Drawing.Point(435, 12);
			this.lbName1.Name = "lbName1";
			this.lbName1.Size = new System.Drawing.Size(100, 14);
			this.lbName1.TabIndex = 96;
			this.lbName1.Text = "套餐名称(外)";
			this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbName1.Visible = false;
			// 
			// txtName0
			// 
			this.txtName0.Location = new System.Drawing.Point(678, 373);
			this.txtName0.Name = "txtName0";
			this.txtName0.Size = new System.Drawing.Size(151, 21);
			this.txtName0.TabIndex = 93;
			this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
			// 
			// txtName1
			// 
			this.txtName1.Location = new System.Drawing.Point(397, 13);
			this.txtName1.Name = "txtName1";
			this.txtName1.Size = new System.Drawing.Size(21, 21);
			this.txtName1.TabIndex = 94;
			this.txtName1.Visible = false;
			// 
			// txtSPrice
			// 
			this.txtSPrice.Location = new System.Drawing.Point(435, 401);
			this.txtSPrice.Name = "txtSPrice";
			this.txtSPrice.Size = new System.Drawing.Size(139, 21);
			this.txtSPrice.TabIndex = 97;
			this.txtSPrice.TextChanged += new System.EventHandler(this.txtSPrice_TextChanged);
			// 
			// lbSPrice
			// 
			this.lbSPrice.Location = new System.Drawing.Point(373, 407);
			this.lbSPrice.Name = "lbSPrice";
			this.lbSPrice.Size = new System.Drawing.Size(57, 14);
			this.lbSPrice.TabIndex = 98;
			this.lbSPrice.Text = "销售价";
			this.lbSPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtIsMCount
			// 
			this.txtIsMCount.Location = new System.Drawing.Point(435, 432);
			this.txtIsMCount.Name = "txtIsMCount";
			this.txtIsMCount.Size = new System.Drawing.Size(139, 21);
			this.txtIsMCount.TabIndex = 141;
			this.txtIsMCount.Text = "0";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(330, 434);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 14);
			this.label9.TabIndex = 142;
			this.label9.Text = "外卖餐盒费";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(580, 407);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 14);
			this.label8.TabIndex = 140;
			this.label8.Text = "外卖平台销售价";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMPrice
			// 
			this.txtMPrice.Location = new System.Drawing.Point(678, 402);
			this.txtMPrice.Name = "txtMPrice";
			this.txtMPrice.Size = new System.Drawing.Size(151, 21);
			this.txtMPrice.TabIndex = 139;
			// 
			// chkIsShowClient
			// 
			this.chkIsShowClient.AutoSize = true;
			this.chkIsShowClient.Location = new System.Drawing.Point(553, 468);
			this.chkIsShowClient.Name = "chkIsShowClient";
			this.chkIsShowClient.Size = new System.Drawing.Size(132, 16);
			this.chkIsShowClient.TabIndex = 143;
			this.chkIsShowClient.Text = "是否云端服务器显示";
			this.chkIsShowClient.UseVisualStyleBackColor = true;
			// 
			// lbMsg
			// 
			this.lbMsg.AutoSize = true;
			this.lbMsg.Font = new System.Drawing.Font("宋体", 12F);
			this.lbMsg.ForeColor = System.Drawing.Color.Red;
			this.lbMsg.Location = new System.Drawing.Point(336, 468);
			this.lbMsg.Name = "lbMsg";
			this.lbMsg.Size = new System.Drawing.Size(360, 16);
			this.lbMsg.TabIndex = 144;
			this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
			this.lbMsg.Visible = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(337, 380);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 14);
			this.label1.TabIndex = 146;
			this.label1.Text = "套餐编号";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtID
			// 
			this.txtID.Location = new System.Drawing.Point(435, 373);
			this.txtID.MaxLength = 4;
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(139, 21);
			this.txtID.TabIndex = 147;
			// 
			// SetMenuS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(841, 505);
			this.Controls.Add(this.txtID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbMsg);
			this.Controls.Add(this.chkIsShowClient);
			this.Controls.Add(this.txtIsMCount);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.txtMPrice);
			this.Controls.Add(this.lbName1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtName1);
			this.Controls.Add(this.gvSubMenu);
			this.Controls.Add(this.txtNum);
			this.Controls.Add(this.txtSPrice);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lbSubCode);
			this.Controls.Add(this.lbNum);
			this.Controls.Add(this.txtName0);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.lbName0);
			this.Controls.Add(this.txtSubID);
			this.Controls.Add(this.lbSPrice);
			this.Controls.Add(this.gvShow);
			this.Name = "SetMenuS";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "套餐管理";
			this.Load += new System.EventHandler(this.SetMenuS_Load);
			((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvShow)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
