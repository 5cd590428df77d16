// Stand-in for the vendor's cloud client library GPCY_Library (TCPClient, Auth, Presence, Message,
// MenuFileMsg, UserVcard, Factory, Global, ShowType, MessageType, TcpSessionEventArgs) used by Main
// and MainC to sign in to the vendor cloud at MSW_IP:APP_PORT and to receive its pushes. Only the
// members the program calls are here. Each message travels as one XML element whose attributes are
// the object's public fields, ended by a NUL byte; Factory turns such text back into objects.
// The program's two copies of the login code name the same members differently (Login_OK and
// MWCHECK_DAY, ...): each pair is one enum value under two names.
// The licence server at the other end is a stand-in too (stubs/tools/Cloud.csx): it refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;

namespace GPCY_Library { }
namespace GPCY_Library.Forms { }
namespace GPCY_Library.Message { }
namespace GPCY_Library.Lprn { }
namespace GPCY_Library.Private { }
namespace GPCY_Library.Serial { }
namespace GPCY_Library.Client { }
namespace GPCY_Library.Client.XmlElements { }
namespace GPCY_Library.Client.XmlElements.ChangeInfo { }
namespace GPCY_Library.Protocol.Net { }

namespace GPCY_Library.Enmu
{
    /// <summary>Why a login is made; it decides whether the login dialog follows the answer.</summary>
    public enum ShowType
    {
        None = 0, __NONE = 0, __广播给好餐姻 = 0,
        STARTING = 1, MANAGE = 1,
        MAIN = 2, SHOW = 2,
        SystemRelogin = 3, __广播给本机器发来的数据库机器 = 3,
        ExitOpenFrm = 4, NoLoginMode = 4
    }

    public enum MessageType
    {
        None = 0,
        APP_JoinWXShop = 1, __UpdateXXWW = 1,
        APP_GetWeixinI = 2, __RequestYingye = 2,
        APP_WeixinPayOK = 3, __ResponsenWexinPayOK = 3
    }
}

namespace GPCY_Library.Protocol
{
    using GPCY_Library.Enmu;

    /// <summary>Kind of a message: a login answer, an order push (2..9) or a card update.</summary>
    public enum type
    {
        Default = 0, __NONE = 0,
        __BXB = 2, __ST = 3, __BXD = 5, __WT = 6, __PX = 8, __BXE = 9,
        Login_OK = 11, MWCHECK_DAY = 11,
        Login_GuoQi = 12, STOPCOD = 12,
        Login_NoEffective = 13, MWCHECK = 13,
        Login_SHARE = 14, MWCHECK_NOOVER = 14,
        Login_LoginOTH = 15, Close_ConnectOk = 15,
        VCardUpdate = 20, UPATEUSER = 20,
        probe = 1
    }

    public class Element
    {
        public string from = "";
        public string to = "";
        public string id = "";
        public type type = type.Default;
    }

    public class Auth : Element
    {
        public string UserID = "";
        public string Password = "";
        public ShowType ShowType = ShowType.None;
        public bool isReLogin = false;
        public string Status = "";
        public string version = "";
        public string WxPay = "";
        public string AliPay = "";
        public bool isYingye = false;
        public bool isMember = false;
        public string Meituan = "";
        public string Eleme = "";
    }

    public class Presence : Element
    {
        public ShowType ShowType = ShowType.None;
        public string Status = "";
    }

    public class Message : Element
    {
        public MessageType MessageType = MessageType.None;
        public string Content = "";
    }

    public class MenuFileMsg : Element
    {
    }

    public static class Global
    {
        /// <summary>The cloud's address for file transfer, set after a valid login.</summary>
        public static IPEndPoint FileTransmitServerEP = null;
    }

    public static class Factory
    {
        static readonly Type[] known = { typeof(Auth), typeof(Presence), typeof(Message), typeof(MenuFileMsg), typeof(GPCY_Library.Organization.UserVcard) };

        /// <summary>One element named after the object's class, its public fields as attributes.</summary>
        public static string CreateXMLMsg(object e)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings set = new XmlWriterSettings();
            set.OmitXmlDeclaration = true;
            set.ConformanceLevel = ConformanceLevel.Fragment;
            using (XmlWriter w = XmlWriter.Create(sb, set))
            {
                w.WriteStartElement(e.GetType().Name);
                foreach (FieldInfo f in e.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object v = f.GetValue(e);
                    w.WriteAttributeString(f.Name, v == null ? "" : (f.FieldType.IsEnum ? Convert.ToInt32(v).ToString() : v.ToString()));
                }
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>The objects of every known element in data; unknown elements are skipped.</summary>
        public static List<object> CreateInstanceObjects(string data)
        {
            List<object> objs = new List<object>();
            XmlReaderSettings set = new XmlReaderSettings();
            set.ConformanceLevel = ConformanceLevel.Fragment;
            try
            {
                using (XmlReader r = XmlReader.Create(new StringReader(data), set))
                {
                    while (r.Read())
                    {
                        if (r.NodeType != XmlNodeType.Element)
                            continue;
                        Type t = Array.Find(known, k => k.Name == r.LocalName);
                        if (t == null)
                            continue;
                        object o = Activator.CreateInstance(t);
                        while (r.MoveToNextAttribute())
                        {
                            FieldInfo f = t.GetField(r.LocalName, BindingFlags.Public | BindingFlags.Instance);
                            if (f == null)
                                continue;
                            if (f.FieldType.IsEnum)
                                f.SetValue(o, Enum.ToObject(f.FieldType, Convert.ToInt32(r.Value)));
                            else
                                f.SetValue(o, Convert.ChangeType(r.Value, f.FieldType));
                        }
                        objs.Add(o);
                    }
                }
            }
            catch (XmlException)
            {
                return null;
            }
            return objs;
        }
    }
}

namespace GPCY_Library.Organization
{
    using GPCY_Library.Protocol;

    /// <summary>A user's card as the cloud keeps it.</summary>
    public class UserVcard : Element
    {
    }
}

namespace GPCY_Library.Net.TCP
{
    public class TcpSessionEventArgs : EventArgs
    {
        public string Data;

        public TcpSessionEventArgs(string data)
        {
            Data = data;
        }
    }

    /// <summary>
    /// A TCP connection to the cloud. Packets are UTF-8 text ended by a NUL byte; each one received
    /// is raised on a reader thread through PacketReceived. A refused connection leaves IsConnected
    /// false; a dropped one raises Disonnected.
    /// </summary>
    public class TCP_Client : IDisposable
    {
        public delegate void PacketReceivedEventHandler(object sender, TcpSessionEventArgs e);
        public event PacketReceivedEventHandler PacketReceived;
        public event EventHandler Disonnected;

        private TcpClient client;
        private NetworkStream stream;
        private readonly object sendLock = new object();
        private bool disposed = false;

        public bool IsConnected
        {
            get { return client != null && client.Connected && stream != null; }
        }

        public bool IsDisposed
        {
            get { return disposed; }
        }

        public void Connect(string host, int port)
        {
            try
            {
                client = new TcpClient();
                client.Connect(host, port);
                stream = client.GetStream();
                Thread reader = new Thread(Read);
                reader.IsBackground = true;
                reader.Start(stream);
            }
            catch (SocketException)
            {
                Close();
            }
        }

        public void Write(string data)
        {
            byte[] b = Encoding.UTF8.GetBytes(data + "\0");
            lock (sendLock)
            {
                try
                {
                    stream.Write(b, 0, b.Length);
                }
                catch (Exception)
                {
                    Lost();
                }
            }
        }

        private void Read(object s)
        {
            NetworkStream ns = (NetworkStream)s;
            MemoryStream packet = new MemoryStream();
            byte[] buf = new byte[4096];
            try
            {
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (buf[i] != 0)
                        {
                            packet.WriteByte(buf[i]);
                            continue;
                        }
                        string data = Encoding.UTF8.GetString(packet.ToArray());
                        packet.SetLength(0);
                        if (PacketReceived != null)
                            PacketReceived(this, new TcpSessionEventArgs(data));
                    }
                }
            }
            catch (Exception)
            {
            }
            if (ns == stream)
                Lost();
        }

        private void Lost()
        {
            if (stream == null)
                return;
            Close();
            if (!disposed && Disonnected != null)
                Disonnected(this, EventArgs.Empty);
        }

        private void Close()
        {
            if (client != null)
                client.Close();
            client = null;
            stream = null;
        }

        public void Dispose()
        {
            disposed = true;
            Close();
        }
    }
}

namespace GPCY_Library.Net
{
    public class TCPClient : GPCY_Library.Net.TCP.TCP_Client
    {
        public void Write(GPCY_Library.Protocol.Element e)
        {
            Write(GPCY_Library.Protocol.Factory.CreateXMLMsg(e));
        }
    }
}
