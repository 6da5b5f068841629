/*
 * Tracks whether the configured server can be reached. TryConnectService opens a TCP connection
 * with a 3-second limit, then sends an HTTP GET to the root to see whether an HTTP server answers
 * and to align ServiceTime with the reply's Date header. Every outcome writes IsOnline, and its
 * setter raises ConnectStateListener only when the value changes. KeepTheHeart starts one
 * background thread that repeats the probe against AppConfig.CurrentServer, so listeners can be
 * invoked on that thread as well as on the caller's.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Cash.Configuration;
using Cash.Entity;
using NLog;

namespace Cash.Net
{
    /// <summary>
    /// 云端服务的连通状态：登录时探测一次，主界面启动心跳后定时探测，状态变化时通知 ConnectStateListener。
    /// </summary>
    public static class NetworkService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// This value is in milliseconds and bounds both the TCP wait and the HTTP request. A probe
        /// that connects can therefore take about twice this long.
        /// </summary>
        private const int CONNECT_TIMEOUT = 3000;
        /// <summary>
        /// Milliseconds slept after each probe, so the real period is 30 s plus however long the
        /// probe itself took.
        /// </summary>
        private const int HEART_INTERVAL = 30000;

        private static Thread _heartThread;
        private static bool _isOnline;

        /// <summary>
        /// 连通状态变化（true 在线）
        /// </summary>
        public static event Action<bool> ConnectStateListener;

        public static bool IsOnline
        {
            get { return _isOnline; }
            private set
            {
                // Repeating the same result raises nothing, so listeners hear only transitions,
                // such as false to true on the first successful probe.
                if (_isOnline == value) return;
                _isOnline = value;
                // The event runs on the thread that set the value, which is the heartbeat thread
                // for periodic probes.
                ConnectStateListener?.Invoke(value);
            }
        }

        /// <summary>
        /// 探测服务器（host[:port]，默认 80 端口）。
        /// </summary>
        /// <param name="server">服务器地址</param>
        /// <param name="delay">建立连接所用时间</param>
        /// <param name="connectToExternal">服务器是否应答了 HTTP 请求（端口可达但不是云端服务时为 false）</param>
        /// <returns>能否连上服务器</returns>
        public static bool TryConnectService(string server, out TimeSpan delay, out bool connectToExternal)
        {
            delay = TimeSpan.Zero;
            connectToExternal = false;
            if (string.IsNullOrWhiteSpace(server))
            {
                IsOnline = false;
                return false;
            }
            var parts = server.Trim().Split(':');
            // For "host:8080" the port is 8080. Both "host" and "host:abc" fall back to port 80.
            var port = parts.Length > 1 && int.TryParse(parts[1], out var p) ? p : 80;
            var start = DateTime.Now;
            try
            {
                using (var client = new TcpClient())
                {
                    var result = client.BeginConnect(parts[0], port, null, null);
                    // WaitOne returns false when the 3 s pass. Connected is false when the attempt
                    // finished without a connection. In both cases the using block disposes the
                    // client.
                    if (!result.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT) || !client.Connected)
                    {
                        IsOnline = false;
                        return false;
                    }
                    // EndConnect rethrows any connect error, and the catch below turns that into
                    // offline.
                    client.EndConnect(result);
                }
            }
            catch (Exception e)
            {
                Logger.Info("连接服务器{0}失败：{1}", server, e.Message);
                IsOnline = false;
                return false;
            }
            // delay covers only the TCP connect, measured before the HTTP request starts.
            delay = DateTime.Now - start;
            // IsOnline becomes true whenever TCP connects, even with no HTTP reply. Only
            // connectToExternal records that difference.
            connectToExternal = TrySyncServerTime(server);
            IsOnline = true;
            return true;
        }

        /// <summary>
        /// 启动心跳线程（只启动一次）
        /// </summary>
        public static void KeepTheHeart()
        {
            // Later calls do nothing, and the started thread loops until the process ends.
            if (_heartThread != null) return;
            _heartThread = new Thread(() =>
            {
                while (true)
                {
                    // AppConfig.CurrentServer is read on every round, so a server change takes
                    // effect on the next probe.
                    TryConnectService(AppConfig.CurrentServer, out TimeSpan _, out bool _);
                    Thread.Sleep(HEART_INTERVAL);
                }
            })
            {
                // As a background thread, it does not keep the process alive at exit.
                IsBackground = true,
                Name = "KeepTheHeart"
            };
            _heartThread.Start();
        }

        /// <summary>
        /// 请求服务器根路径，按应答的 Date 头校准 ServiceTime；有 HTTP 应答即为可用的服务。
        /// </summary>
        private static bool TrySyncServerTime(string server)
        {
            HttpWebResponse response = null;
            try
            {
                // The whole server string, including any port, forms the host part of the root
                // URL.
                var request = (HttpWebRequest)WebRequest.Create("http://" + server + "/");
                request.Timeout = CONNECT_TIMEOUT;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e) when (e.Response != null)
                {
                    // A 4xx or 5xx reply still counts as an HTTP answer, because the WebException
                    // carries the response and its headers are read the same way.
                    response = (HttpWebResponse)e.Response;
                }
                var date = response.Headers[HttpResponseHeader.Date];
                // A missing or unparsable Date header leaves ServiceTime unchanged, but the method
                // still returns true.
                if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out var serverTime))
                {
                    ServiceTime.ServerDateTime = serverTime;
                    // The offset is local time minus server time: local 10:00:05 against server
                    // 10:00:00 gives +5 s.
                    ServiceTime.ServerTimeSpan = DateTime.Now - serverTime;
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Info("服务器{0}无应答：{1}", server, e.Message);
                // Only when no response exists at all (timeout, refusal, name lookup failure) does
                // the method return false.
                return false;
            }
            finally
            {
                // This closes the response in both the success path and the error-response path.
                response?.Close();
            }
        }
    }
}
