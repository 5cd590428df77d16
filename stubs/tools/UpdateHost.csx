// Stand-in for the update hosts that GPCY_Up.exe asks (www.primary-host.example and
// www.backup-host.example in UpDate/Program.cs): a plain HTTP server that serves the files of a
// folder, e.g. DIR/app/version.txt (the newest version, e.g. 1.0.7.7) and DIR/app/1.0.7.7.zip
// (the program files of that version, which the updater unpacks into its folder).
// GPCY_Up.exe.config's <defaultProxy> sends the updater's HTTP to 127.0.0.1:5181, where this
// listens (it answers proxied and plain requests alike). The updater first pings both host
// names; they resolve nowhere here, so it starts the POS at once unless the names are pointed at
// this machine for the run, e.g. in /etc/hosts:  127.0.0.1 www.primary-host.example www.backup-host.example
// Build and use:
//     mcs -out:updatehost.exe stubs/tools/UpdateHost.csx
//     mono updatehost.exe DIR [PORT]      (PORT: 5181, the proxy port in the config)
using System;
using System.IO;
using System.Net;

class UpdateHost
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: updatehost.exe DIR [PORT]");
            return 2;
        }
        string root = Path.GetFullPath(args[0]);
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://*:" + (args.Length > 1 ? args[1] : "5181") + "/");
        listener.Start();
        Console.WriteLine("serving " + root);
        while (true)
        {
            HttpListenerContext ctx = listener.GetContext();
            string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/')));
            if (path.StartsWith(root) && File.Exists(path))
            {
                byte[] b = File.ReadAllBytes(path);
                ctx.Response.ContentLength64 = b.Length;
                ctx.Response.OutputStream.Write(b, 0, b.Length);
            }
            else
            {
                ctx.Response.StatusCode = 404;
            }
            Console.WriteLine(ctx.Response.StatusCode + " " + ctx.Request.Url.AbsolutePath);
            ctx.Response.Close();
        }
    }
}
