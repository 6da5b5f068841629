// Stand-in for the vendor's cloud server, which can't be had: the till's ERP ("gsp": login, sync, sales
// upload, returns, reports, prescriptions, pricing slips), the e-member service (/jaldatia-evipManager),
// the ads list (/pub/prod/imgs.txt) and the update host of the launcher (007) and updater (008)
// (/sales/pub.api/version.xml, /pub/{app}/{channel}/{ver}/files.xml and the files). HttpListener on 127.0.0.1.
// Run: mono stubs/CloudServer/bin/CloudServer.exe [--port 8090] [--seed seed.json] [--data state.json] [--pub DIR]
// In-process (tests): CloudServer.Server.Start(port[, seedFile, dataFile, pubDir]) ... Server.Stop().
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CloudServer
{
    public static class Server
    {
        private static HttpListener _listener;
        public static Store Store { get; private set; }

        public static void Main(string[] args)
        {
            var opt = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-')] = args[i + 1];
            opt.TryGetValue("seed", out var seed); opt.TryGetValue("data", out var data); opt.TryGetValue("pub", out var pub);
            int port = opt.TryGetValue("port", out var p) ? int.Parse(p) : 8090;
            Start(port, seed, data, pub);
            Console.WriteLine("CloudServer listening on http://127.0.0.1:{0}/ (Ctrl+C to stop)", port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts serving on 127.0.0.1:port; files default to seed.json and pub/ next to CloudServer.exe.</summary>
        public static Store Start(int port, string seedFile = null, string dataFile = null, string pubDir = null)
        {
            Stop();
            string home = AppDomain.CurrentDomain.BaseDirectory;
            Store = new Store(seedFile ?? Path.Combine(home, "seed.json"), dataFile, pubDir ?? Path.Combine(home, "pub"));
            _listener = new HttpListener();
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Start();
            var listener = _listener;
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                }
            }) { IsBackground = true, Name = "CloudServer" }.Start();
            return Store;
        }

        public static void Stop()
        {
            if (_listener == null) return;
            try { _listener.Stop(); _listener.Close(); } catch { }
            _listener = null;
        }

        private static void Serve(HttpListenerContext ctx)
        {
            var res = ctx.Response;
            try
            {
                var req = new Request { Path = ctx.Request.Url.AbsolutePath, Host = ctx.Request.Url.Authority };
                byte[] body;
                using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                if (body.Length > 2 && body[0] == 0x1f && body[1] == 0x8b)
                    using (var gz = new GZipStream(new MemoryStream(body), CompressionMode.Decompress))
                    using (var ms = new MemoryStream()) { gz.CopyTo(ms); body = ms.ToArray(); }
                req.Body = Encoding.UTF8.GetString(body).Trim();
                req.Form = ParseForm(req.Body);
                foreach (string k in ctx.Request.QueryString.Keys) if (k != null) req.Form[k] = ctx.Request.QueryString[k];
                var cookie = ctx.Request.Cookies["JSESSIONID"];
                req.Session = cookie?.Value;

                Reply reply;
                lock (Store) reply = Store.Handle(req);
                if (reply.Session != null) res.AppendCookie(new Cookie("JSESSIONID", reply.Session, "/"));
                byte[] bytes = reply.Bytes ?? Encoding.UTF8.GetBytes(reply.Text ?? "");
                res.StatusCode = reply.Status;
                res.ContentType = reply.ContentType;
                if ((ctx.Request.Headers["Accept-Encoding"] ?? "").Contains("gzip"))
                {
                    using (var ms = new MemoryStream())
                    {
                        using (var gz = new GZipStream(ms, CompressionMode.Compress, true)) gz.Write(bytes, 0, bytes.Length);
                        bytes = ms.ToArray();
                    }
                    res.AddHeader("Content-Encoding", "gzip");
                }
                res.ContentLength64 = bytes.Length;
                res.OutputStream.Write(bytes, 0, bytes.Length);
                Console.WriteLine("{0} {1} {2} -> {3}", DateTime.Now.ToString("HH:mm:ss"), ctx.Request.HttpMethod, req.Path, reply.Status);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0} failed: {1}", ctx.Request.Url, e);
                try { res.StatusCode = 500; } catch { }
            }
            finally { try { res.Close(); } catch { } }
        }

        /// <summary>
        /// Form bodies come URL-encoded or raw (008's NetService and maybe the till write "k=v&amp;..." unencoded,
        /// with JSON values that may hold '&amp;', '+' or '='): a body holding '{', '"' or non-ASCII text is raw.
        /// A body that is itself JSON (the e-member calls) is kept whole under "" .
        /// </summary>
        internal static Dictionary<string, string> ParseForm(string body)
        {
            var form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (body.Length == 0) return form;
            if (body[0] == '{' || body[0] == '[') { form[""] = body; return form; }
            bool raw = Regex.IsMatch(body, "[{\"\u0080-\uffff]");
            string key = null;
            foreach (var part in body.Split('&'))
            {
                var m = Regex.Match(part, "^([A-Za-z_][A-Za-z0-9_.]*)=(.*)$", RegexOptions.Singleline);
                if (m.Success && (key == null || !raw || Closed(form[key]))) { key = m.Groups[1].Value; form[key] = m.Groups[2].Value; }
                else if (key != null) form[key] += "&" + part;
            }
            if (!raw) foreach (var k in new List<string>(form.Keys)) form[k] = WebUtility.UrlDecode(form[k]);
            return form;
        }

        /// <summary>False while a raw JSON value still has open brackets or an open string (its text held a '&amp;').</summary>
        private static bool Closed(string v)
        {
            int depth = 0; bool str = false;
            for (int i = 0; i < v.Length; i++)
                if (str) { if (v[i] == '\\') i++; else if (v[i] == '"') str = false; }
                else if (v[i] == '"') str = true;
                else if (v[i] == '{' || v[i] == '[') depth++;
                else if (v[i] == '}' || v[i] == ']') depth--;
            return depth <= 0 && !str;
        }
    }

    public class Request
    {
        public string Path, Host, Body, Session;
        public Dictionary<string, string> Form;
        public string this[string key] => Form.TryGetValue(key, out var v) ? v : null;
    }

    public class Reply
    {
        public int Status = 200;
        public string Text, ContentType = "text/plain; charset=utf-8", Session;
        public byte[] Bytes;
    }
}
