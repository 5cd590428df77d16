// Stand-in for the web servers the POS reaches over HTTP: the delivery platforms' open APIs
// (Meituan at http(s)://api.open.cater.meituan.com, Eleme at https://open-api.shop.ele.me/api/v1) and
// the vendor cloud's web side (ParamInfo.HTTPS + MSW_IP, i.e. http://www.<MSW_IP>/...). None of
// them can be had here; CanYin.exe.config's <defaultProxy> points all of the POS's HTTP at this
// machine, and this program, listening as that proxy, answers in the platforms' formats from what
// it was sent: dishes/categories uploaded or mapped are kept in memory and listed back, image
// uploads get a hash of the bytes sent, menu uploads are stored and accepted ("OK"). The vendor
// cloud holds no licence for this shop, so its licence-bound answers refuse ("0"); it has no adverts,
// and the pictures it is asked for (adverts, the shop's mini-program code) are a blank placeholder.
// Every request is appended, one JSON line each, to the log file (method, host, path, query, body)
// so that what the POS sent (signatures included) can be checked. The platforms' side (Meituan
// dishes, Eleme categories and items) is written after each request to the state file, and read
// from it at start if it exists: {"meituan":{"dishes":[...]},"eleme":{"categories":[...],"items":[...]}}
// (what a shop already has on a platform can be put there before the start).
// HTTPS (CONNECT) is answered with a self-signed certificate for the requested host, made with
// openssl (beside the log file) and added to the current user's Mono trust store with
// cert-sync --user; Eleme's and Meituan's are made and trusted at start, so start this before the POS.
// Build and run (beside the POS, which has Newtonsoft.Json.dll):
//     mcs -out:bin/platforms.exe -r:bin/Newtonsoft.Json.dll -r:System.Web stubs/tools/Platforms.csx
//     cd bin && mono platforms.exe 5180 platforms.log platforms.json   (5180: the proxy port in the config)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

class Platforms
{
    static string logFile;
    static string stateFile;
    static readonly object sync = new object();
    static Dictionary<string, X509Certificate2> certs = new Dictionary<string, X509Certificate2>();

    // Meituan: the shop's dishes on the platform (dishId, dishName, eDishCode, ...).
    static List<JObject> mtDishes = new List<JObject>();
    static long mtNextId = 1001;
    // Eleme: categories and items of the shop.
    static List<JObject> elCategories = new List<JObject>();
    static List<JObject> elItems = new List<JObject>();
    static long elNextId = 500001;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 5180;
        logFile = args.Length > 1 ? args[1] : "platforms.log";
        stateFile = args.Length > 2 ? args[2] : "platforms.json";
        LoadState();
        CertFor("open-api.shop.ele.me");
        CertFor("api.open.cater.meituan.com");
        TcpListener l = new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine("platforms stand-in (HTTP proxy) on " + l.LocalEndpoint);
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
            try
            {
                Stream s = c.GetStream();
                string host = null;
                while (true)
                {
                    string line = ReadLine(s);
                    if (string.IsNullOrEmpty(line))
                        return;
                    string[] rl = line.Split(' ');
                    Dictionary<string, string> h = ReadHeaders(s);
                    if (rl[0] == "CONNECT")
                    {
                        host = rl[1].Split(':')[0];
                        Write(s, "HTTP/1.1 200 Connection established\r\n\r\n");
                        SslStream ssl = new SslStream(s, false);
                        ssl.AuthenticateAsServer(CertFor(host), false, System.Security.Authentication.SslProtocols.Tls12, false);
                        s = ssl;
                        continue;
                    }
                    string target = rl[1];
                    if (target.StartsWith("http://") || target.StartsWith("https://"))
                    {
                        Uri u = new Uri(target);
                        host = u.Host;
                        target = u.PathAndQuery;
                    }
                    else if (h.ContainsKey("host"))
                    {
                        host = h["host"].Split(':')[0];
                    }
                    if (h.ContainsKey("expect"))
                        Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
                    byte[] body = ReadBody(s, h);
                    string path = target.Split('?')[0];
                    string query = target.Contains("?") ? target.Substring(target.IndexOf('?') + 1) : "";
                    string ctype = h.ContainsKey("content-type") ? h["content-type"] : "";
                    Log(rl[0], host, path, query, ctype, body);
                    int status = 200;
                    string answer;
                    lock (sync)
                    {
                        answer = Answer(host, path, query, ctype, body, ref status);
                        SaveState();
                    }
                    byte[] a = Encoding.UTF8.GetBytes(answer);
                    Write(s, "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + a.Length + "\r\nConnection: close\r\n\r\n");
                    s.Write(a, 0, a.Length);
                    s.Flush();
                    return;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("connection: " + ex.Message);
            }
        }
    }

    static string Answer(string host, string path, string query, string ctype, byte[] body, ref int status)
    {
        if (host == "api.open.cater.meituan.com")
            return Meituan(path, Form(query, ctype, body), body);
        if (host == "open-api.shop.ele.me")
            return Eleme(Encoding.UTF8.GetString(body));
        // the vendor cloud
        if (path.EndsWith("/uploadMenu/0"))
            return SaveUpload(ctype, body);
        if (path.EndsWith("/UpdateManagerHP/0"))
            return "0";
        // WeChat / Alipay payment-code charges (MicroPay, BarcodePay): no payment service here, so
        // nothing is ever paid; the POS's reply format is "1..." (WeChat) / "2..." (Alipay) with "错误：".
        if (path.EndsWith("/MicroPay/Run/0"))
            return "1错误：未支付";
        if (path.EndsWith("/BarcodePay/AliPayBarCode/0"))
            return "2错误：未支付";
        // Adverts ("link↑...↑Base64 picture") and the shop's mini-program code (a Base64 picture):
        // no advert service here, so no links and a blank 1x1 PNG, and the same blank PNG as the code.
        if (path.EndsWith("/GuangGao_img/0") || path.EndsWith("/XCXQRCodeCreate/0"))
            return "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR42mP4//8/AAX+Av4zEpUUAAAAAElFTkSuQmCC";
        status = 404;
        return "";
    }

    #region Meituan (form-encoded requests, answers {"data":...})
    static string Meituan(string path, Dictionary<string, string> f, byte[] body)
    {
        if (path == "/waimai/dish/queryBaseListByEPoiId")
        {
            return new JObject(new JProperty("data", new JArray(mtDishes))).ToString(Formatting.None);
        }
        if (path == "/waimai/dish/batchUpload")
        {
            foreach (JObject d in JArray.Parse(Get(f, "dishes")))
            {
                string code = (string)d["EDishCode"] ?? "";
                JObject old = mtDishes.FirstOrDefault(x => (string)x["eDishCode"] == code && code != "");
                if (old == null)
                {
                    old = new JObject();
                    old["dishId"] = mtNextId++;
                    mtDishes.Add(old);
                }
                old["dishName"] = d["dishName"];
                old["eDishCode"] = code;
                old["categoryName"] = d["categoryName"];
                old["price"] = d["price"] ?? (d["skus"] != null ? d["skus"][0]["price"] : null);
                old["picture"] = d["picture"];
            }
            return "{\"data\":\"ok\"}";
        }
        if (path == "/waimai/dish/mapping")
        {
            JArray maps = JArray.Parse(Get(f, "dishMappings"));
            foreach (JObject m in maps)
            {
                if (!mtDishes.Any(x => x["dishId"].ToString() == m["dishId"].ToString()))
                    return "{\"error\":{\"code\":1001,\"message\":\"dishId " + m["dishId"] + " not found\"}}";
            }
            foreach (JObject m in maps)
                mtDishes.First(x => x["dishId"].ToString() == m["dishId"].ToString())["eDishCode"] = m["eDishCode"];
            return "{\"data\":\"OK\"}";
        }
        if (path == "/waimai/dish/delete")
        {
            string code = Get(f, "eDishCode");
            if (mtDishes.RemoveAll(x => (string)x["eDishCode"] == code) == 0)
                return "{\"error\":{\"code\":1001,\"message\":\"eDishCode " + code + " not found\"}}";
            return "{\"data\":\"ok\"}";
        }
        if (path == "/waimai/image/upload")
        {
            return "{\"data\":\"" + Hash(body) + "\"}";
        }
        return "{\"error\":{\"code\":404,\"message\":\"unknown api " + path + "\"}}";
    }
    #endregion

    #region Eleme (JSON-RPC: {token,nop,metas,params,action,id,signature} -> {id,result,error})
    static string Eleme(string text)
    {
        JObject req;
        try
        {
            req = JObject.Parse(text);
        }
        catch (Exception ex)
        {
            return ElemeError(null, "INVALID_REQUEST", "request is not valid JSON: " + ex.Message);
        }
        string id = (string)req["id"];
        string action = (string)req["action"];
        JObject p = (JObject)req["params"] ?? new JObject();
        switch (action)
        {
            case "eleme.product.category.getShopCategories":
                return ElemeResult(id, new JArray(elCategories.Where(x => (long)x["parentId"] == 0).Select(Category)));
            case "eleme.product.category.getShopCategoriesWithChildren":
                return ElemeResult(id, new JArray(elCategories.Where(x => (long)x["parentId"] == 0).Select(x =>
                {
                    JObject c = Category(x);
                    c["children"] = new JArray(elCategories.Where(y => (long)y["parentId"] == (long)x["id"]).Select(Category));
                    return c;
                })));
            case "eleme.product.category.createCategory":
                {
                    JObject c = new JObject();
                    c["id"] = elNextId++;
                    c["name"] = p["name"];
                    c["description"] = p["description"];
                    c["parentId"] = 0L;
                    elCategories.Add(c);
                    return ElemeResult(id, Category(c));
                }
            case "eleme.product.category.updateCategory":
                {
                    JObject c = FindById(elCategories, p["categoryId"]);
                    if (c == null)
                        return ElemeError(id, "BIZ_ERROR", "category " + p["categoryId"] + " not found");
                    c["name"] = p["name"];
                    c["description"] = p["description"];
                    return ElemeResult(id, Category(c));
                }
            case "eleme.product.category.removeCategory":
                {
                    JObject c = FindById(elCategories, p["categoryId"]);
                    if (c == null)
                        return ElemeError(id, "BIZ_ERROR", "category " + p["categoryId"] + " not found");
                    elCategories.Remove(c);
                    return ElemeResult(id, Category(c));
                }
            case "eleme.product.item.getItemsByCategoryId":
                {
                    JObject r = new JObject();
                    foreach (JObject i in elItems.Where(x => x["categoryId"].ToString() == (p["categoryId"] ?? "").ToString()))
                        r[i["id"].ToString()] = i;
                    return ElemeResult(id, r);
                }
            case "eleme.product.item.updateItem":
                {
                    JObject i = FindById(elItems, p["itemId"]);
                    if (i == null)
                        return ElemeError(id, "BIZ_ERROR", "item " + p["itemId"] + " not found");
                    JObject props = (JObject)p["properties"];
                    i["categoryId"] = p["categoryId"];
                    foreach (JProperty pr in props.Properties())
                        i[pr.Name] = pr.Value.DeepClone();
                    foreach (JObject sp in (JArray)i["specs"])
                    {
                        if (sp["specId"] == null)
                            sp["specId"] = elNextId++;
                    }
                    return ElemeResult(id, i);
                }
            case "eleme.product.item.removeItem":
                {
                    JObject i = FindById(elItems, p["itemId"]);
                    if (i == null)
                        return ElemeError(id, "BIZ_ERROR", "item " + p["itemId"] + " not found");
                    elItems.Remove(i);
                    return ElemeResult(id, i);
                }
            case "eleme.file.uploadImage":
                return ElemeResult(id, new JValue(Hash(Encoding.UTF8.GetBytes((string)p["image"] ?? ""))));
            case "eleme.product.item.batchClearStock":
            case "eleme.product.item.batchFillStock":
                foreach (JObject sid in (JArray)p["specIds"] ?? new JArray())
                {
                    JObject i = FindById(elItems, sid["itemId"]);
                    if (i == null)
                        return ElemeError(id, "BIZ_ERROR", "item " + sid["itemId"] + " not found");
                    foreach (JObject sp in (JArray)i["specs"])
                        sp["stock"] = action.EndsWith("ClearStock") ? 0 : (sp["maxStock"] ?? 10000);
                }
                return ElemeResult(id, JValue.CreateNull());
            case "eleme.order.confirmOrderLite":
            case "eleme.order.cancelOrderLite":
            case "eleme.order.agreeRefundLite":
            case "eleme.order.disagreeRefundLite":
                return ElemeResult(id, JValue.CreateNull());
        }
        return ElemeError(id, "METHOD_NOT_ALLOWED", "unknown action " + action);
    }

    static JObject Category(JObject c)
    {
        JObject r = new JObject();
        r["id"] = c["id"];
        r["name"] = c["name"];
        r["description"] = c["description"];
        r["isValid"] = 1;
        r["parentId"] = c["parentId"];
        return r;
    }

    static JObject FindById(List<JObject> list, JToken id)
    {
        string s = id == null ? "" : id.ToString();
        return list.FirstOrDefault(x => x["id"].ToString() == s);
    }

    static string ElemeResult(string id, JToken result)
    {
        JObject r = new JObject();
        r["id"] = id;
        r["result"] = result;
        r["error"] = JValue.CreateNull();
        return r.ToString(Formatting.None);
    }

    static string ElemeError(string id, string code, string message)
    {
        JObject r = new JObject();
        r["id"] = id;
        r["result"] = JValue.CreateNull();
        r["error"] = new JObject(new JProperty("code", code), new JProperty("message", message));
        return r.ToString(Formatting.None);
    }
    #endregion

    #region vendor cloud: menu upload (multipart, one file)
    static string SaveUpload(string ctype, byte[] body)
    {
        int b = ctype.IndexOf("boundary=");
        if (b < 0)
            return "ERROR";
        byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + ctype.Substring(b + 9).Trim());
        string head = Encoding.UTF8.GetString(body, 0, Math.Min(body.Length, 1000));
        int start = head.IndexOf("\r\n\r\n");
        int fn = head.IndexOf("filename=\"");
        if (start < 0 || fn < 0)
            return "ERROR";
        string name = head.Substring(fn + 10, head.IndexOf('"', fn + 10) - fn - 10);
        start = Encoding.UTF8.GetByteCount(head.Substring(0, start + 4));
        int end = IndexOf(body, boundary, start);
        if (end < 0)
            return "ERROR";
        Directory.CreateDirectory("uploads");
        using (FileStream fs = new FileStream(Path.Combine("uploads", (name == "" ? "menu" : Path.GetFileName(name)) + ".db"), FileMode.Create))
            fs.Write(body, start, end - start);
        return "OK";
    }

    static int IndexOf(byte[] a, byte[] p, int from)
    {
        for (int i = from; i <= a.Length - p.Length; i++)
        {
            int j = 0;
            while (j < p.Length && a[i + j] == p[j])
                j++;
            if (j == p.Length)
                return i;
        }
        return -1;
    }
    #endregion

    static void LoadState()
    {
        if (!File.Exists(stateFile))
            return;
        JObject st = JObject.Parse(File.ReadAllText(stateFile));
        if (st["meituan"] != null && st["meituan"]["dishes"] != null)
            mtDishes = ((JArray)st["meituan"]["dishes"]).Cast<JObject>().ToList();
        if (st["eleme"] != null && st["eleme"]["categories"] != null)
            elCategories = ((JArray)st["eleme"]["categories"]).Cast<JObject>().ToList();
        if (st["eleme"] != null && st["eleme"]["items"] != null)
            elItems = ((JArray)st["eleme"]["items"]).Cast<JObject>().ToList();
        foreach (JObject c in elCategories)
        {
            if (c["parentId"] == null)
                c["parentId"] = 0L;
        }
        foreach (JObject d in mtDishes)
            mtNextId = Math.Max(mtNextId, (long)d["dishId"] + 1);
        foreach (JObject x in elCategories.Concat(elItems))
            elNextId = Math.Max(elNextId, (long)x["id"] + 1);
        foreach (JObject i in elItems)
        {
            foreach (JObject sp in (JArray)i["specs"] ?? new JArray())
            {
                if (sp["specId"] != null)
                    elNextId = Math.Max(elNextId, (long)sp["specId"] + 1);
            }
        }
    }

    static void SaveState()
    {
        JObject st = new JObject();
        st["meituan"] = new JObject(new JProperty("dishes", new JArray(mtDishes)));
        st["eleme"] = new JObject(new JProperty("categories", new JArray(elCategories)), new JProperty("items", new JArray(elItems)));
        File.WriteAllText(stateFile, st.ToString(Formatting.Indented));
    }

    #region HTTP plumbing
    static Dictionary<string, string> Form(string query, string ctype, byte[] body)
    {
        Dictionary<string, string> f = new Dictionary<string, string>();
        string text = query;
        if (ctype.StartsWith("application/x-www-form-urlencoded"))
            text += "&" + Encoding.UTF8.GetString(body);
        foreach (string kv in text.Split('&'))
        {
            if (kv == "")
                continue;
            int i = kv.IndexOf('=');
            f[HttpUtility.UrlDecode(i < 0 ? kv : kv.Substring(0, i))] = i < 0 ? "" : HttpUtility.UrlDecode(kv.Substring(i + 1));
        }
        return f;
    }

    static string Get(Dictionary<string, string> f, string k)
    {
        return f.ContainsKey(k) ? f[k] : "";
    }

    static string Hash(byte[] b)
    {
        using (SHA1 sha = SHA1.Create())
            return BitConverter.ToString(sha.ComputeHash(b)).Replace("-", "").ToLower();
    }

    static void Log(string method, string host, string path, string query, string ctype, byte[] body)
    {
        JObject l = new JObject();
        l["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        l["method"] = method;
        l["host"] = host;
        l["path"] = path;
        l["query"] = query;
        l["contentType"] = ctype;
        l["body"] = ctype.StartsWith("multipart/") ? "(" + body.Length + " bytes)" : Encoding.UTF8.GetString(body);
        lock (sync)
            File.AppendAllText(logFile, l.ToString(Formatting.None) + "\n");
        Console.WriteLine(method + " " + host + path);
    }

    static string ReadLine(Stream s)
    {
        MemoryStream m = new MemoryStream();
        int b;
        while ((b = s.ReadByte()) >= 0 && b != '\n')
        {
            if (b != '\r')
                m.WriteByte((byte)b);
        }
        if (b < 0 && m.Length == 0)
            return null;
        return Encoding.UTF8.GetString(m.ToArray());
    }

    static Dictionary<string, string> ReadHeaders(Stream s)
    {
        Dictionary<string, string> h = new Dictionary<string, string>();
        string line;
        while (!string.IsNullOrEmpty(line = ReadLine(s)))
        {
            int i = line.IndexOf(':');
            if (i > 0)
                h[line.Substring(0, i).Trim().ToLower()] = line.Substring(i + 1).Trim();
        }
        return h;
    }

    static byte[] ReadBody(Stream s, Dictionary<string, string> h)
    {
        MemoryStream m = new MemoryStream();
        if (h.ContainsKey("content-length"))
        {
            long n = long.Parse(h["content-length"]);
            byte[] buf = new byte[8192];
            while (n > 0)
            {
                int r = s.Read(buf, 0, (int)Math.Min(buf.Length, n));
                if (r <= 0)
                    break;
                m.Write(buf, 0, r);
                n -= r;
            }
        }
        else if (h.ContainsKey("transfer-encoding") && h["transfer-encoding"].Contains("chunked"))
        {
            int n;
            while ((n = Convert.ToInt32(ReadLine(s).Split(';')[0], 16)) > 0)
            {
                byte[] buf = new byte[n];
                int got = 0;
                while (got < n)
                    got += s.Read(buf, got, n - got);
                m.Write(buf, 0, n);
                ReadLine(s);
            }
            ReadLine(s);
        }
        return m.ToArray();
    }

    static void Write(Stream s, string text)
    {
        byte[] b = Encoding.ASCII.GetBytes(text);
        s.Write(b, 0, b.Length);
        s.Flush();
    }

    // A self-signed certificate for host, made once (host.crt/host.key/host.pfx beside the log)
    // and put in the current user's Mono trust store.
    static X509Certificate2 CertFor(string host)
    {
        lock (certs)
        {
            if (certs.ContainsKey(host))
                return certs[host];
            string dir = Path.GetDirectoryName(Path.GetFullPath(logFile));
            string b = Path.Combine(dir, host);
            if (!File.Exists(b + ".pfx"))
            {
                Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=" + host + " -addext subjectAltName=DNS:" + host + " -addext basicConstraints=critical,CA:TRUE -keyout " + b + ".key -out " + b + ".crt");
                Run("openssl", "pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -passout pass: -inkey " + b + ".key -in " + b + ".crt -out " + b + ".pfx");
            }
            Run("cert-sync", "--quiet --user " + b + ".crt");
            X509Certificate2 c = new X509Certificate2(b + ".pfx", "");
            certs[host] = c;
            return c;
        }
    }

    static void Run(string file, string args)
    {
        ProcessStartInfo p = new ProcessStartInfo(file, args);
        p.UseShellExecute = false;
        p.RedirectStandardOutput = true;
        p.RedirectStandardError = true;
        using (Process pr = Process.Start(p))
        {
            pr.StandardOutput.ReadToEnd();
            pr.StandardError.ReadToEnd();
            pr.WaitForExit();
        }
    }
    #endregion
}
