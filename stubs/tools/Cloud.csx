// Stand-in for the vendor cloud's licence and sign-in service at MSW_IP:APP_PORT, which the POS
// (Main/MainC WebLogin through GPCY_Library's TCPClient) signs in to. This machine holds no licence
// for the shop, so every sign-in (Auth) is answered as not licensed (type Login_NoEffective,
// Status "9", no WeChat or Alipay payment set up); the POS then stays in its unlicensed state and
// no payment is ever reported paid. Other messages are taken and left unanswered.
// Build and run:  mcs -out:cloud.exe stubs/tools/Cloud.csx stubs/GPCY_Library.cs
//                 mono cloud.exe 8001          (the port is the POS's APP_PORT setting)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GPCY_Library.Protocol;

class Cloud
{
    static void Main(string[] args)
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 8001);
        l.Start();
        Console.WriteLine("cloud stand-in on " + l.LocalEndpoint);
        while (true)
        {
            TcpClient c = l.AcceptTcpClient();
            Thread t = new Thread(Serve);
            t.IsBackground = true;
            t.Start(c);
        }
    }

    static void Serve(object o)
    {
        using (TcpClient c = (TcpClient)o)
        {
            NetworkStream s = c.GetStream();
            MemoryStream packet = new MemoryStream();
            int b;
            try
            {
                while ((b = s.ReadByte()) >= 0)
                {
                    if (b != 0)
                    {
                        packet.WriteByte((byte)b);
                        continue;
                    }
                    List<object> objs = Factory.CreateInstanceObjects(Encoding.UTF8.GetString(packet.ToArray()));
                    packet.SetLength(0);
                    if (objs == null)
                        continue;
                    foreach (object m in objs)
                    {
                        Auth a = m as Auth;
                        if (a == null)
                            continue;
                        Auth refused = new Auth();
                        refused.to = a.from;
                        refused.UserID = a.UserID;
                        refused.ShowType = a.ShowType;
                        refused.type = type.Login_NoEffective;
                        refused.Status = "9";
                        Console.WriteLine("sign-in of " + a.UserID + " refused");
                        byte[] answer = Encoding.UTF8.GetBytes(Factory.CreateXMLMsg(refused) + "\0");
                        s.Write(answer, 0, answer.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
