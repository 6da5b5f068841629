using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Text;


namespace ixbenex.updater.engines
{
    /// <summary>
    ///     和服务器通讯类
    /// </summary>
    internal static class NetService
    {

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof (NetService));

        /// <summary>
        ///     获取更新服务器地址
        /// </summary>
        /// <returns></returns>
        private static string ConfigServer()
        {
            try
            {
                // Only the text before the first '|' is kept, so "updates.local:8080|extra" yields
                // "updates.local:8080".
                string server = File.Exists("Server.txt") ? File.ReadAllText("Server.txt").Split('|')[0] : "cdn.updates.example";
                // Values shorter than two characters, including an empty file, fall back to the
                // built-in host.
                if (server.Length < 2)
                {
                    return "cdn.updates.example";
                }
                return server;
            }
            catch (System.Exception) 
            {
                // Any read failure also yields the built-in host, so ConfigServer never throws and
                // type initialization cannot fail here.
                return "cdn.updates.example";
            }
            
        }

        /// <summary>
        ///     当前服务器地址
        /// </summary>
        private static string Server = ConfigServer();

        /// <summary>
        ///     版本查询服务器地址（与更新服务器相同）
        /// </summary>
        public static string VersionServer { get { return Server; } }

        /// <summary>
        /// 是否在线
        /// </summary>
        public static bool IsOnline
        {
            get
            {
                try
                {
                    Ping pingSender = new Ping();
                    // Ping needs a bare host name, so everything from the first ':' is cut:
                    // "updates.local:8080" becomes "updates.local". A ':' at index 0 is left in
                    // place because the check is > 0.
                    string strUri = Server.IndexOf(":", System.StringComparison.Ordinal) > 0 ? Server.Remove(Server.IndexOf(":", System.StringComparison.Ordinal)) : Server;
                    // Waits at most 1000 ms for the echo reply; a timeout gives a non-success
                    // status and so false.
                    PingReply reply = pingSender.Send(strUri, 1000);
                    if (reply != null && reply.Status == IPStatus.Success)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception ex)
                {
                    // Failures such as an unresolvable name are logged and reported as offline
                    // instead of thrown.
                    Logger.Error(ex.Message, ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// relativUrl is either an absolute URL starting with "http" or a path appended straight to
        /// the server host. A non-null parameters dictionary turns the call into a form POST; null
        /// means GET. Returns the response body trimmed, or an empty string when there is no
        /// stream. Request failures are logged and rethrown.
        /// </summary>
        public static string DownloadString(string relativUrl, Dictionary<string, string> parameters = null, int timeout /*ms*/ = 10000)
        {
            var html = string.Empty;
            var req = new StringBuilder();
            // Every "/gsp/" segment collapses to "/" before the URL is built, e.g. "/gsp/pub/x"
            // becomes "/pub/x".
            relativUrl = relativUrl.Replace("/gsp/", "/");

            HttpWebRequest webRequest;
            if(relativUrl.StartsWith("http"))
            {
                webRequest = (HttpWebRequest)WebRequest.Create(relativUrl);
            }
            else
            {
                // The path is concatenated without a separator, so relative URLs must begin with
                // "/".
                webRequest = (HttpWebRequest)WebRequest.Create("http://" + Server + relativUrl);
            }

            webRequest.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            // A new, empty cookie container per call means no cookies carry over between requests.
            webRequest.CookieContainer = new CookieContainer();
            
            // This is a process-wide setting: it affects every later request, not just this one.
            // POST bodies are sent without waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            if (parameters != null)
            {
                webRequest.Method = "POST";
                foreach (var key in parameters.Keys)
                {
                    // Builds "k1=v1&k2=v2&"; the trailing '&' is cut when the body is built below.
                    req.Append(key + "=" + parameters[key]);
                    req.Append("&");
                }
                // An empty dictionary still makes the request a POST but writes no body.
                if (req.Length > 0)
                {
                    string content = req.ToString(0, req.Length - 1);
                    byte[] bytReq = Encoding.UTF8.GetBytes(content);
                    webRequest.ContentType = @"application/x-www-form-urlencoded";
                    webRequest.ContentLength = bytReq.Length;
                    // The body must be fully written before GetResponse sends the request.
                    webRequest.GetRequestStream().Write(bytReq, 0, bytReq.Length);
                }
            }
            HttpWebResponse webResponse;
            try
            {
                // Timeout is in milliseconds; the default of 10000 gives ten seconds.
                webRequest.Timeout = timeout;
                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (System.Exception e)
            {
                Logger.Error(e.Message, e);
                webRequest.Abort();
                // Aborting first releases the connection; the bare throw keeps the original
                // exception and stack for the caller.
                throw;
            }
            
            using (webResponse)
            using (var stream = webResponse.GetResponseStream())
            {
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        html = reader.ReadToEnd();
                    }
                }
            }
            // Leading and trailing whitespace, such as a final newline, is stripped from the
            // result.
            return html.Trim();
        }

        internal static void DownloadFile(string fileUrl, string filePath)
        {
            var web = new WebClient();
            var dirPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            
            try
            {
                web.DownloadFile("http://"+Server+fileUrl, filePath);
            }
            catch (System.Exception ex)
            {

                Logger.Error(ex.Message, ex);
                // When any SkipList entry occurs as a substring of filePath, the failure is only
                // logged and the method returns normally.
                if (Files.SkipList.Any(filePath.Contains))
                {
                    return;
                }
                Logger.Error("Download file error !", ex);
                // Other failures propagate, so the caller's update aborts and can roll back.
                throw;
            }
        }
    }
}
