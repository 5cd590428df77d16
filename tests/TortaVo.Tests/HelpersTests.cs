extern alias ixva;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TortaVo.Common.Function;
using Xunit;
using IxForm = ixva::IxvaBex.Form1;

namespace TortaVo.Tests
{
    /// <summary>The handheld bridge IxvaBex. Each request is a message to the bridge's window
    /// (Form1.WndProc -> PosInfo), started on the POS's database as its Main starts it: the request file T&lt;id&gt;.TXT in, the answer R&lt;id&gt;.TXT (gb2312) and the
    /// front desk's tables out. The handheld 901 signs in as user H001.</summary>
    [Collection("db")]
    public class HelpersTests
    {
        static readonly Encoding Gb = Encoding.GetEncoding("gb2312");
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd") + "0001";
        const string Login = "DL   901            H001 1234    ";
        const string Open = "KT   901 01    4      ";
        // table 01; dish 931 (助手鱼 大, 28) x2 with remark 093 (少辣), at once
        static readonly string[] Order = { "DC   901", "01    4".PadRight(31), "        00931    2 093          " + "   0" };

        [Fact]
        public void HandheldSignsInWithTheRightPasswordOnly()
        {
            using (Start())
            {
                Assert.Equal("DL   901\r\n0 密码错误", Ask(1, "DL   901            H001 9999    "));
                Assert.Equal(0L, X("select count(*) from tbPosUser"));

                // the name is right-aligned in 8 gb2312 bytes (2 per character)
                Assert.Equal("DL   901\r\n1     掌上\r\n", Ask(1, Login));
                Assert.Equal("H001|掌上", X("select uid||'|'||unm from tbPosUser where pid='901'"));

                // terminal check: the answer replaces the request file
                Write(2, "H001");
                Assert.Equal(1, Bridge.Send(IxForm.WM_POS_CHECKLOGIN, 2));
                Assert.Equal("1", File.ReadAllText(Bridge.Dir + "T2.TXT"));
                Write(2, "H999");
                Assert.Equal(1, Bridge.Send(IxForm.WM_POS_CHECKLOGIN, 2));
                Assert.Equal("0", File.ReadAllText(Bridge.Dir + "T2.TXT"));

                // an unknown command gets no answer
                Assert.Null(Ask(3, "ABCD 901"));
            }
        }

        [Fact]
        public void HandheldChangesItsUsersPasswordWhenBothEntriesMatch()
        {
            using (Start())
            {
                Ask(1, Login);
                Assert.Equal("XGMM 901\r\n0     \r\n", Ask(2, "XGMM 901 5678     9999    "));
                Assert.Equal("1234", X("select PassWord from TBUserInfo where UserID='H001'"));

                Assert.Equal("XGMM 901\r\n1 5678\r\n", Ask(2, "XGMM 901 5678     5678    "));
                Assert.Equal("5678", X("select PassWord from TBUserInfo where UserID='H001'"));
            }
        }

        [Fact]
        public void HandheldOpensATableOnce()
        {
            using (Start())
            {
                Ask(1, Login);
                Assert.Equal("KT   901\r\n01台开成功！\r\n", Ask(2, Open));
                Assert.Equal("2|" + Today, X("select TableState||'|'||InputID from TBTableList where TableID='01'"));
                Assert.Equal("01|4|H001|0", X("select TableID||'|'||GuestCount||'|'||StrUserID||'|'||IsSettle from TBCheckIn where InputID=@I"));

                Assert.Equal("KT   901\r\n01因此餐台已经开台，开台失败！\r\n", Ask(2, Open));
                Assert.Equal(1L, X("select count(*) from TBCheckIn"));
            }
        }

        [Fact]
        public void HandheldOrdersOnAnOpenTableOnly()
        {
            using (Start())
            {
                Ask(1, Login);
                string[] closed = (string[])Order.Clone();
                closed[1] = "02" + closed[1].Substring(2);
                Assert.Equal("DC   901\r\n因未开台，点菜失败！\r\n", Ask(2, closed));

                Ask(2, Open);
                Assert.Equal("DC   901\r\n点菜成功！\r\n", Ask(3, Order));
                Assert.Equal("931|助手鱼 大|2|1|1|HP", X("select MenuID||'|'||MenuName||'|'||Counts||'|'||CountFlag||'|'||BuyFlag||'|'||PlaceID from TBConsumList where InputID=@I"));
                Assert.Equal(56m, Convert.ToDecimal(X("select Amount from TBTableList where TableID='01'")));

                // a bill reopened by reverse checkout (反结, TableState 5) takes more dishes too
                X("update TBTableList set TableState=5 where TableID='01'");
                Assert.Equal("DC   901\r\n点菜成功！\r\n", Ask(3, Order));
                Assert.Equal(2L, X("select count(*) from TBConsumList where InputID=@I"));
            }
        }

        [Fact]
        public void HandheldReturnsADishButNotMoreThanWasOrdered()
        {
            using (Start())
            {
                Ask(1, Login);
                Ask(2, Open);
                Ask(3, Order);
                // table (7) dish (5) count at 19 (4) reason codes at 33 (2 each): 94 = 上错菜
                Assert.Equal("TC   901\r\n退菜失败，退单数量不能大于点单数量！\r\n", Ask(4, "TC   901", Back("   3")));
                Assert.Equal("TC   901\r\n退菜成功！\r\n", Ask(4, "TC   901", Back("   1")));
                Assert.Equal("1|2", X("select sum(Counts*CountFlag)||'|'||count(*) from TBConsumList where InputID=@I"));
                Assert.Equal("上错菜,", X("select Memos from TBConsumList where InputID=@I and CountFlag=-1"));
                Assert.Equal(28m, Convert.ToDecimal(X("select Amount from TBTableList where TableID='01'")));
            }
        }

        [Fact]
        public void HandheldHurriesTheWholeTableOnTheKitchenPrinter()
        {
            using (Start())
            {
                Ask(1, Login);
                Ask(2, Open);
                Ask(3, Order);
                X("update TBPlace set Print0='PDF' where PlaceID='HP'");
                X("update TBTableList set TableName0=@N where TableID='01'", "助手" + DateTime.Now.ToString("HHmmss"));
                string name = (string)X("select TableName0 from TBTableList where TableID='01'");
                string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
                HashSet<string> before = new HashSet<string>(Directory.Exists(pdf) ? Directory.GetFiles(pdf) : new string[0]);

                Assert.Equal("ZZCC 901\r\n02餐台未开台\r\n催菜失败！\r\n", Ask(4, "ZZCC 901 02  "));
                Assert.Equal("ZZCC 901\r\n01餐台催菜成功！\r\n已经通知厨房\r\n", Ask(4, "ZZCC 901 01  "));

                string text = "";
                for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end && !text.Contains(name); Thread.Sleep(300))
                    foreach (string f in Directory.Exists(pdf) ? Directory.GetFiles(pdf, "*.pdf") : new string[0])
                        if (!before.Contains(f)) text += PdfText(f);
                Assert.Contains(name + "餐台整桌催菜", text);
                Assert.Contains("整桌催菜单", text);
            }
        }

        [Fact]
        public void HandheldReadsTheBillOfAnOpenTable()
        {
            using (Start())
            {
                Ask(1, Login);
                Assert.Equal("ZDCX 901\r\n01餐台未开台\r\n帐单查询失败！\r\n", Ask(2, "ZDCX 901 01  "));
                Ask(2, Open);
                Ask(3, Order);
                Assert.Equal("ZDCX 901\r\n01餐台帐单：\r\n消费总额 = 56元\r\n助手鱼 大 = 2\r\n", Ask(4, "ZDCX 901 01  "));
            }
        }

        [Fact]
        public void DataDownWritesTheSixFilesInFixedGb2312Columns()
        {
            using (Start())
            {
                foreach (string f in Directory.GetFiles(Bridge.Dir)) File.Delete(f);
                Assert.Equal(1, Bridge.Send(IxForm.WM_POS_DATADOWN, 0));

                Assert.Contains("00931" + "93" + "助手鱼 大" + new string(' ', 11) + "    28.00" + "份  " + "    0" + new string(' ', 45) + "ZSY" + new string(' ', 7) + "\r\n", Down("菜品表"));
                Assert.Contains("00941" + "93" + "助手套餐 套", Down("菜品表"));
                Assert.Equal("93掌上菜\r\n", Down("菜品类别表"));
                Assert.Equal("941助手套餐 套\r\n", Down("菜品套餐表"));
                Assert.Equal("94100931      1.0     28.0份  101\r\n", Down("菜品套餐内容表"));
                Assert.Equal("093少辣" + new string(' ', 12) + "SL\r\n", Down("客户要求表"));
                Assert.Equal("94上错菜" + new string(' ', 14) + "\r\n", Down("退菜理由表"));
            }
        }

        static string Back(string count)
        {
            return "01     " + " " + "00931" + "      " + count + "     " + "    " + " " + "94".PadRight(10);
        }

        static string Down(string name)
        {
            return File.ReadAllText(Bridge.Dir + name + ".TXT", Gb);
        }

        static string Write(int id, params string[] lines)
        {
            string file = Bridge.Dir + "T" + id + ".TXT";
            File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n", new UTF8Encoding(false));
            return file;
        }

        /// <summary>A handheld request as the communication program sends it; returns the answer file (null if none).</summary>
        static string Ask(int id, params string[] lines)
        {
            Write(id, lines);
            string answer = Bridge.Dir + "R" + id + ".TXT";
            File.Delete(answer);
            Assert.Equal(1, Bridge.Send(IxForm.WM_POS_REQUEST, id));
            return File.Exists(answer) ? File.ReadAllText(answer, Gb) : null;
        }

        /// <summary>The bridge's window, started as its Main starts it; messages go to its WndProc.</summary>
        sealed class Bridge : IDisposable
        {
            static IxForm form;
            public static string Dir { get { return Ui.Field<string>(form, "filePath"); } }

            public Bridge()
            {
                form = new IxForm();
                // its Temp folder beside the program: here beside the tests, not the test host
                typeof(IxForm).GetField("filePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp") + Path.DirectorySeparatorChar);
                form.Show();
                Application.DoEvents();
            }

            public static int Send(int msg, int id)
            {
                object[] a = { Message.Create(form.Handle, msg, IntPtr.Zero, new IntPtr(id)) };
                Ui.Call(form, "WndProc", a);
                return ((Message)a[0]).Result.ToInt32();
            }

            public void Dispose()
            {
                form.Close();
            }
        }

        static object X(string sql, string n = "")
        {
            return SqlHelper.ExecuteScalar(sql, new GPParameter("@I", Today), new GPParameter("@N", n));
        }

        /// <summary>The bridge started on a clean database with: handheld user H001 (password 1234); kitchen HP; class 93 (on the
        /// handheld); dish 931 助手鱼 大 28 (ZSY) and set 941 助手套餐 套 (= one 931); remark 93 少辣, reason 94 上错菜.</summary>
        static Bridge Start()
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            string[] sql =
            {
                "insert into TBUserInfo (UserID,UserName0,UserName1,PassWord,UseYN) values ('H001','掌上','掌上','1234',0)",
                "insert into TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) values ('HP','助手厨房','助手厨房',0,1,1,'不打印','0',93)",
                "insert into TBUnit (UnitID,UnitName0,UnitName1,UseYn) values (93,'份','份',0)",
                "insert into TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) values (93,'掌上菜','掌上菜',93,1,93,0)",
                "insert into TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,IsSale,PlaceID,IsCompo,IsStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,IsBixuan,Time1,Time2) values (93,'助手鱼','助手鱼','ZSY',93,93,1,93,1,'HP',0,0,1,0,0,0,0,0,0,0,0,10,20)",
                "insert into TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,IsSale,PlaceID,IsCompo,IsStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,IsBixuan,Time1,Time2) values (94,'助手套餐','助手套餐','ZSTC',93,93,1,94,1,'HP',1,0,1,0,0,0,0,0,0,0,0,10,20)",
                "insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) values (93,1,'大',28,10,28,0,28,0,1)",
                "insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) values (94,1,'套',50,20,50,0,50,0,1)",
                "insert into TBMenuCompose (MenuID,SubMenuID,Nums) values ('941','931',1)",
                "insert into TBRemark (RemarkID,RemarkType,RemarkName0,RemarkName1,QueryID) values (93,0,'少辣','少辣','SL')",
                "insert into TBRemark (RemarkID,RemarkType,RemarkName0,RemarkName1,QueryID) values (94,1,'上错菜','上错菜','SCC')",
            };
            foreach (string s in sql) X(s);
            return new Bridge();
        }

        static string PdfText(string file)
        {
            ProcessStartInfo p = new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
            using (Process pr = Process.Start(p))
            {
                string s = pr.StandardOutput.ReadToEnd();
                pr.WaitForExit();
                return s;
            }
        }
    }
}
