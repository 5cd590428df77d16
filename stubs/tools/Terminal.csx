// Stand-in for the ordering terminals and the kitchen display on the LAN, which talk to the POS's
// SocketManager (ports 5176..5171): it sends one request line and prints the answer. "A" and "B"
// are answered on the same connection ("B" streams the database, saved to the file named by the
// 4th argument, default Record.db); the others are answered by a connection back to the sender's
// IP (the one written in the request) on port 5177, or 5175 for the kitchen display's "5" and "6".
// Build and use:  mcs -out:terminal.exe stubs/tools/Terminal.csx
//                 mono terminal.exe 127.0.0.1 5176 "3127.0.0.1↗201612130001"
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

class Terminal
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: terminal.exe HOST PORT REQUEST [FILE|ANSWERPORT] [SECONDS]");
            return 2;
        }
        string line = args[2];
        int seconds = args.Length > 4 ? int.Parse(args[4]) : 5;
        TcpListener back = null;
        if (line != "A" && line != "B")
        {
            int answerPort = args.Length > 3 ? int.Parse(args[3]) : (line.StartsWith("5") || line.StartsWith("6") ? 5175 : 5177);
            back = new TcpListener(IPAddress.Any, answerPort);
            back.Start();
        }
        using (TcpClient c = new TcpClient(args[0], int.Parse(args[1])))
        {
            NetworkStream s = c.GetStream();
            byte[] req = Encoding.UTF8.GetBytes(line + "\n");
            s.Write(req, 0, req.Length);
            byte[] same = ReadAll(s);
            if (line == "A")
                Console.WriteLine(Encoding.UTF8.GetString(same));
            else if (line == "B")
            {
                string file = args.Length > 3 ? args[3] : "Record.db";
                File.WriteAllBytes(file, same);
                Console.WriteLine(same.Length + " bytes -> " + file);
            }
        }
        if (back == null)
            return 0;
        int answers = 0;
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now < end)
        {
            if (!back.Pending())
            {
                System.Threading.Thread.Sleep(50);
                continue;
            }
            using (TcpClient a = back.AcceptTcpClient())
            {
                byte[] b = ReadAll(a.GetStream());
                string text = Encoding.UTF8.GetString(b).TrimEnd('\0');
                Console.WriteLine(text.IndexOf('\0') < 0 && text.Length > 0 ? text : b.Length + " bytes");
                answers++;
            }
        }
        back.Stop();
        if (answers == 0)
            Console.WriteLine("(no answer)");
        return 0;
    }

    static byte[] ReadAll(Stream s)
    {
        MemoryStream m = new MemoryStream();
        byte[] buf = new byte[8192];
        int n;
        try
        {
            while ((n = s.Read(buf, 0, buf.Length)) > 0)
                m.Write(buf, 0, n);
        }
        catch (IOException)
        {
        }
        return m.ToArray();
    }
}
