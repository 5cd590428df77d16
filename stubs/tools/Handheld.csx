// Stand-in for the handheld ordering devices' communication program (the host of the wireless
// handhelds), which talks to IxvaBex.exe: it writes a handheld's request into the bridge's Temp
// folder, signals the bridge, and prints the answer file(s).
// On Windows the signal is a window message to the "IxvaBex" window (WM_USER+1 request, +2 data
// download, +3 terminal check, +4 set the clock; lParam = message id). Mono can't carry window
// messages between processes, so this sends the same message as one line "msg wParam lParam" to
// 127.0.0.1:5179, where the bridge hands it to its WndProc and answers with the message's result.
// Build and use (DIR = the bridge's Temp folder, bin/Temp; each LINE is one line of the request):
//     mcs -out:handheld.exe stubs/tools/Handheld.csx
//     mono handheld.exe DIR request ID LINE...   writes DIR/T<ID>.TXT, prints DIR/R<ID>.TXT
//     mono handheld.exe DIR check ID LINE        terminal check: the answer replaces DIR/T<ID>.TXT
//     mono handheld.exe DIR down                 data download: prints the six files
//     mono handheld.exe DIR time                 set the clock from the server's time
//     e.g. mono handheld.exe bin/Temp request 1 "DL   001            0000 0000    "
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

class Handheld
{
    const int WM_USER = 0x0400;
    static readonly string[] downFiles = { "菜品表", "菜品类别表", "菜品套餐表", "菜品套餐内容表", "客户要求表", "退菜理由表" };

    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: handheld.exe DIR request|check ID LINE... | DIR down | DIR time");
            return 2;
        }
        string dir = args[0];
        Directory.CreateDirectory(dir);
        Encoding gb = Encoding.GetEncoding("gb2312");
        string id = args.Length > 2 ? args[2] : "0";
        int msg;
        switch (args[1])
        {
            case "request": msg = WM_USER + 1; break;
            case "down": msg = WM_USER + 2; break;
            case "check": msg = WM_USER + 3; break;
            case "time": msg = WM_USER + 4; break;
            default:
                Console.Error.WriteLine("unknown mode " + args[1]);
                return 2;
        }
        string request = Path.Combine(dir, "T" + id + ".TXT");
        string answer = Path.Combine(dir, (msg == WM_USER + 3 ? "T" : "R") + id + ".TXT");
        if (msg == WM_USER + 1 || msg == WM_USER + 3)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 3; i < args.Length; i++)
            {
                sb.Append(args[i]).Append("\r\n");
            }
            File.Delete(Path.Combine(dir, "R" + id + ".TXT"));
            File.WriteAllText(request, sb.ToString(), new UTF8Encoding(false));
        }

        string result;
        using (TcpClient c = new TcpClient("127.0.0.1", 5179))
        {
            NetworkStream s = c.GetStream();
            byte[] b = Encoding.ASCII.GetBytes(msg + " 0 " + id + "\n");
            s.Write(b, 0, b.Length);
            result = new StreamReader(s, Encoding.ASCII).ReadLine();
        }
        Console.WriteLine("result: " + result);

        if (msg == WM_USER + 1 || msg == WM_USER + 3)
        {
            if (!File.Exists(answer))
            {
                Console.WriteLine("no answer file " + answer);
                return 1;
            }
            Console.Write(File.ReadAllText(answer, gb));
        }
        else if (msg == WM_USER + 2)
        {
            foreach (string f in downFiles)
            {
                string path = Path.Combine(dir, f + ".TXT");
                Console.WriteLine("== " + f + ".TXT");
                if (File.Exists(path))
                {
                    Console.Write(File.ReadAllText(path, gb));
                }
            }
        }
        return result == "1" ? 0 : 1;
    }
}
