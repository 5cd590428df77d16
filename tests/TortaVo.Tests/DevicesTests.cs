using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;

namespace TortaVo.Tests
{
    /// <summary>The LAN server for ordering terminals and the kitchen display, printing, devices.</summary>
    [Collection("db")]
    public class DevicesTests
    {
        const string Input = "209912310001";   // the open table DV's bill
        const string Dish = "设备鱼 大";        // ViewMenuList: MenuName0 || ' ' || SpeckName

        [Fact]
        public void TerminalChecksOrdersReturnsAndReadsTheBill()
        {
            Seed("不打印");
            using (Server s = Server.AsTouchLoad())
            {
                Assert.Equal("0", Ask(s.Port, "A", 0));

                Assert.Equal("11", Ask(s.Port, "1127.0.0.1↗DV|0000|971︴2︴少辣︴1﹏", 5177));
                Assert.Equal("971|2|少辣|1", Scalar("select MenuID||'|'||Counts||'|'||Memos||'|'||BuyFlag from TBConsumList where InputID=@I and OrderNo=1"));
                Assert.Equal(56m, Convert.ToDecimal(Scalar("select Amount from TBTableList where TableID='DV'")));

                Assert.Equal("3" + Input + "≌56.0⊥1≌" + Dish + "≌28≌2≌1", Ask(s.Port, "3127.0.0.1↗" + Input, 5177));

                // return one of the two: a returned line (BuyFlag 2, CountFlag -1) and the new bill
                Assert.Equal("3" + Input + "≌28.0⊥1≌" + Dish + "≌28≌2≌1⊥2≌" + Dish + "≌28≌-1≌2", Ask(s.Port, "2127.0.0.1↗" + Input + "1↗1", 5177));
                Assert.Equal(28m, Convert.ToDecimal(Scalar("select Amount from TBTableList where TableID='DV'")));

                // the bill settled for a member who earns its 28 points: the points record keeps the balance after them
                SqlHelper.ExecuteNonQuery("delete from TBCardBusiness where MenberID='DVM'");
                SqlHelper.ExecuteNonQuery("insert or replace into TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,phone,Point,Amount,IsUse,EndDate,IsPoint,IsDiscount,IsDeposit) values ('DVM','设备','设备','DVM',1,'','',100,0,0,'20991231',1,0,0)");
                Assert.Equal("1" + Input, Ui.Call(s.Sm, "GetCheckOut", "DV", "设备桌", Input, new DataTable(), "28", "0", "28", "28", "0", "0", "0", "0", "0", "0", "", "DVM", "DVM", false, false, "", "0", "1", false, "1", "", "0"));
                Assert.Equal("128|128", Ui.Row("Point", "TBMenberInfo where MenberID='DVM'") + "|" + Ui.Row("PointBalance", "TBCardBusiness where MenberID='DVM' and Flag=9"));
            }
        }

        [Fact]
        public void TerminalDownloadsTheMenuFileWithTheDishes()
        {
            Seed("不打印");
            SqlHelper.ExecuteNonQuery("insert or replace into TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,IsSale,PlaceID,IsCompo,IsStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2) values (96,'设备虾','设备虾','SBX',97,97,1,96,1,'DV',0,0,1,0,0,0,0,0,0,0,10,20)");
            SqlHelper.ExecuteNonQuery("insert or replace into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) values (96,1,'小',18,8,18,0,18,0,1)");
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MenuData.db"));
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "4MenuData.db");
            TcpListener back = Listen(5177);
            try
            {
                using (Server s = Server.AsTouchLoad())
                {
                    Ask(s.Port, "4127.0.0.1", 0);
                    // the answer comes back on two connections: the file's name, then the file
                    using (TcpClient t = Accept(back)) Assert.Equal("4MenuData.db", ReadAll(t.GetStream()));
                    using (TcpClient t = Accept(back))
                    using (FileStream f = File.Create(file))
                        t.GetStream().CopyTo(f);
                }
            }
            finally
            {
                back.Stop();
            }
            using (System.Data.SQLite.SQLiteConnection c = new System.Data.SQLite.SQLiteConnection("data source=" + file))
            {
                c.Open();
                Assert.Equal("设备虾 小|设备鱼 大", new System.Data.SQLite.SQLiteCommand("select group_concat(MenuName0,'|') from (select MenuName0 from tbMenuList where MenuID in ('961','971') order by MenuID)", c).ExecuteScalar());
            }

            // a file of 10000 bytes, no multiple of either send buffer (1024, 8192), arrives whole, then the block of zeros that follows it
            byte[] data = new byte[10000];
            new Random(7).NextBytes(data);
            string odd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "odd.bin");
            File.WriteAllBytes(odd, data);
            Func<TcpClient, int> got = t => { MemoryStream m = new MemoryStream(); t.GetStream().CopyTo(m); byte[] b = m.ToArray(); for (int i = 0; i < b.Length; i++) if (b[i] != (i < data.Length ? data[i] : 0)) return -i; return b.Length; };
            back = Listen(5177);
            try
            {
                SocketManager sm = new SocketManager();
                Assert.True(sm.SendFile(odd, "odd.bin", IPAddress.Loopback, 5177));
                using (TcpClient t = Accept(back)) Assert.Equal("odd.bin", ReadAll(t.GetStream()));
                using (TcpClient t = Accept(back)) Assert.Equal(10000 + 1024, got(t));
                Socket c = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                c.Connect(IPAddress.Loopback, 5177);
                Assert.True(sm.SendAppFile(odd, c));
                using (TcpClient t = Accept(back)) Assert.Equal(10000 + 8192, got(t));
            }
            finally
            {
                back.Stop();
                File.Delete(odd);
            }
        }

        [Fact]
        public void ServerTakesTheFirstFreePortAndAnswersErrorsWithNine()
        {
            Seed("不打印");
            List<TcpListener> busy = new List<TcpListener>();
            Hold(busy, 5176);
            try
            {
                using (Server s = Server.Direct())
                {
                    Assert.Equal(5175, s.Port);

                    Assert.Equal("91", Ask(s.Port, "1127.0.0.1↗garbage", 5177));
                    // a table that is not open takes no order
                    Assert.Equal("10", Ask(s.Port, "1127.0.0.1↗DW|0000|971︴1︴︴1﹏", 5177));
                    Assert.Equal(0L, Scalar("select count(*) from TBConsumList where InputID=@I"));
                    // a return of more than was ordered is refused
                    Assert.Equal("11", Ask(s.Port, "1127.0.0.1↗DV|0000|971︴1︴︴1﹏", 5177));
                    Assert.Equal("92", Ask(s.Port, "2127.0.0.1↗" + Input + "1↗5", 5177));
                    Assert.Equal(1L, Scalar("select count(*) from TBConsumList where InputID=@I"));

                    // all six ports taken: no server
                    for (int p = 5174; p >= 5171; p--) Hold(busy, p);
                    SocketManager none = new SocketManager();
                    Assert.Equal(-1, none.CreateServerSocket());
                    Ui.Field<Socket>(none, "serverSocket").Close();
                }
            }
            finally
            {
                foreach (TcpListener l in busy) l.Stop();
            }
        }

        [Fact]
        public void KitchenDisplayListsAndServesDishesAndLogsLateOnes()
        {
            Seed("不打印");
            AddLine(1, DateTime.Now.AddMinutes(-30));   // Time2 is 20 minutes: late
            AddLine(2, DateTime.Now);
            using (Server s = Server.AsTouchLoad())
            {
                string list = Ask(s.Port, "5127.0.0.1≌DV", 5175);
                Assert.StartsWith("5" + Input + "1≌DV≌" + Dish + "≌10≌20≌", list);
                Assert.Contains("⊥" + Input + "2≌DV≌" + Dish + "≌10≌20≌", list);

                string left = Ask(s.Port, "6127.0.0.1≌X" + Input + "1|≌DV", 5175);
                Assert.StartsWith("6" + Input + "2≌DV≌" + Dish, left);
                Assert.DoesNotContain(Input + "1≌", left);
                Assert.Equal(4L, Scalar("select States from TBConsumList where InputID=@I and OrderNo=1"));
                Assert.Equal(1L, Scalar("select count(*) from TBMenuTime where TableID='设备桌' and MenuName='" + Dish + "'"));
            }
        }

        [Fact]
        public void KitchenTicketIsPrintedOnThePlacePrinter()
        {
            Seed("PDF");
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            HashSet<string> before = new HashSet<string>(Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0]);
            string name = "设备鱼" + DateTime.Now.ToString("HHmmss");
            DataTable dt = new DataTable();
            foreach (string c in new[] { "MenuName", "Counts", "UnitName", "Memos", "PlaceID", "OrderNo", "BuyFlag" }) dt.Columns.Add(c);
            dt.Rows.Add(name, "2", "份", "少辣", "DV", "1", "1");

            using (BaseForm form = new BaseForm())
                form.PrintCookAddConsumTag(dt, false, "设备桌", "DV", Input, "即起", "");

            string text = "";
            for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end && !text.Contains(name); Thread.Sleep(300))
                foreach (string f in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                    if (!before.Contains(f)) text += PdfText(f);
            Assert.Contains(name, text);
            Assert.Contains("2.0/份", text);
        }

        [Fact]
        public void WithoutDongleTheLicenceStaysRefused()
        {
            Db.Ready();
            string date = ParamInfo.SYS_DATE, shop = ParamInfo.SHOP_ID1;
            int gubum = ParamInfo.LOGIN_GUBUM;
            object sysImage = Scalar("select SysImage from TBSystemConfig"), loginImage = Scalar("select LoginImage from TBSystemConfig");
            try
            {
                GlovalFunction gf = new GlovalFunction();
                ParamInfo.SHOP_ID1 = "DV01";
                ParamInfo.SYS_DATE = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                Assert.False(gf.CheckJiamigou());
                Assert.Equal(0, ParamInfo.LOGIN_GUBUM);

                // an unreadable date is reset to 2000-01-01 and stored: still refused
                ParamInfo.SYS_DATE = "garbage";
                Assert.False(gf.CheckJiamigou());
                Assert.Equal(0, ParamInfo.LOGIN_GUBUM);
                Assert.Equal("2000-01-01", Encoding.UTF8.GetString((byte[])Scalar("select SysImage from TBSystemConfig")));
            }
            finally
            {
                ParamInfo.SYS_DATE = date;
                ParamInfo.SHOP_ID1 = shop;
                ParamInfo.LOGIN_GUBUM = gubum;
                SqlHelper.ExecuteNonQuery("update TBSystemConfig set SysImage=@S,LoginImage=@L", new GPParameter("@S", sysImage), new GPParameter("@L", loginImage));
            }
        }

        /// <summary>The program's server, started as Touch_Load starts it or by CreateServerSocket;
        /// Dispose closes its socket (the port is freed) and parks its loop.</summary>
        sealed class Server : IDisposable
        {
            public SocketManager Sm;
            public int Port;
            volatile bool stopped;
            Main main;

            public static Server AsTouchLoad()
            {
                Server s = new Server { main = new Main() };
                Ui.Call(s.main, "Touch_Load");
                s.Sm = Ui.Field<SocketManager>(s.main, "socketManager");
                s.Port = ((IPEndPoint)Ui.Field<Socket>(s.Sm, "serverSocket").LocalEndPoint).Port;
                return s.Watch();
            }

            public static Server Direct()
            {
                Server s = new Server { Sm = new SocketManager() };
                s.Port = s.Sm.CreateServerSocket();
                return s.Watch();
            }

            Server Watch()
            {
                Sm.SetState += st =>
                {
                    Thread.CurrentThread.IsBackground = true;
                    if (stopped) Thread.Sleep(Timeout.Infinite);
                };
                return this;
            }

            public void Dispose()
            {
                stopped = true;
                Ui.Field<Socket>(Sm, "serverSocket").Close();
                if (main != null) main.Dispose();
            }
        }

        /// <summary>A terminal: sends one line; the answer comes on the same connection or back on answerPort.</summary>
        static string Ask(int port, string line, int answerPort)
        {
            TcpListener back = answerPort > 0 ? Listen(answerPort) : null;
            try
            {
                string same;
                using (TcpClient c = new TcpClient("127.0.0.1", port))
                {
                    byte[] b = Encoding.UTF8.GetBytes(line + "\n");
                    c.GetStream().Write(b, 0, b.Length);
                    same = ReadAll(c.GetStream());
                }
                if (back == null) return same;
                Task<TcpClient> a = back.AcceptTcpClientAsync();
                if (!a.Wait(5000)) return "(no answer)";
                using (TcpClient t = a.Result) return ReadAll(t.GetStream());
            }
            finally
            {
                if (back != null) back.Stop();
            }
        }

        static TcpListener Listen(int port)
        {
            TcpListener l = new TcpListener(IPAddress.Any, port);
            l.Start();
            return l;
        }

        static TcpClient Accept(TcpListener l)
        {
            Task<TcpClient> a = l.AcceptTcpClientAsync();
            Assert.True(a.Wait(10000), "no connection back");
            return a.Result;
        }

        /// <summary>Takes the port unless something already holds it.</summary>
        static void Hold(List<TcpListener> busy, int port)
        {
            try { busy.Add(Listen(port)); }
            catch (SocketException) { }
        }

        static string ReadAll(Stream s)
        {
            MemoryStream m = new MemoryStream();
            s.CopyTo(m);
            return Encoding.UTF8.GetString(m.ToArray());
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

        static object Scalar(string sql)
        {
            return SqlHelper.ExecuteScalar(sql, new GPParameter("@I", Input));
        }

        /// <summary>A dish 971 of place DV (printer given), open table DV with bill Input, closed table DW.</summary>
        static void Seed(string printer)
        {
            Db.Ready();
            string[] sql =
            {
                "delete from TBConsumList where InputID=@I",
                "delete from TBMenuTime where TableID='设备桌'",
                "delete from TBTableList where TableID in ('DV','DW')",
                "insert into TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) values ('DV','设备桌','设备桌',1,1,2,@I,'',0,0,97,'2099-12-31 12:00:00','0000')",
                "insert into TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) values ('DW','设备桌2','设备桌2',1,1,1,'','',0,0,98,'1900-01-01 00:00:00','0')",
                "insert or replace into TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) values ('DV','设备厨房','设备厨房',0,1,1,@P,'0',97)",
                "insert or replace into TBUnit (UnitID,UnitName0,UnitName1,UseYn) values (97,'份','份',0)",
                "insert or replace into TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) values (97,'设备菜','设备菜',97,0,97,0)",
                "insert or replace into TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,IsSale,PlaceID,IsCompo,IsStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,Time1,Time2) values (97,'设备鱼','设备鱼','SBY',97,97,1,97,1,'DV',0,0,1,0,0,0,0,0,0,0,10,20)",
                "insert or replace into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) values (97,1,'大',28,10,28,0,28,0,1)",
            };
            foreach (string s in sql)
                SqlHelper.ExecuteNonQuery(s, new GPParameter("@I", Input), new GPParameter("@P", printer));
        }

        static void AddLine(int orderNo, DateTime buyTime)
        {
            SqlHelper.ExecuteNonQuery("insert into TBConsumList (InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,MenuName,UpState) values (@I,@O,'971',28,10,28,1,@T,1,'',0,1,1,1,'0000',0,'','DV',0,97,97,@N,0)",
                new GPParameter("@I", Input), new GPParameter("@O", orderNo), new GPParameter("@T", buyTime.ToString("yyyy-MM-dd HH:mm:ss")), new GPParameter("@N", Dish));
        }
    }
}
