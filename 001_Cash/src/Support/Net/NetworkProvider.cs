/*
 * Sends HTTP requests to the cloud service and returns the trimmed response text. DownloadString
 * resolves the URL through GetUrl. It uses POST when a JSON param or a form body exists and GET
 * otherwise, and attaches one shared CookieContainer so cookies set by one response go out with
 * later requests. DownloadStringReturn turns a dictionary into FormData, appends pharmacyId and
 * userId, and hands off to DownloadString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Cash.Configuration;

namespace Cash.Support.Net
{
    /// <summary>
    /// 访问云端服务：地址为 "http://" + AppConfig.CurrentServer + url；有表单或正文时 POST，否则 GET。
    /// 会话 Cookie 在各请求间共用。
    /// </summary>
    public static class NetworkProvider
    {
        /// <summary>
        /// One container for the whole process, which every request from this class reads and
        /// writes.
        /// </summary>
        private static readonly CookieContainer Cookies = new CookieContainer();

        /// <summary>
        /// 请求并返回应答文本
        /// </summary>
        /// <param name="url">相对地址（ApiUrlResource）或完整地址</param>
        /// <param name="formData">表单字段</param>
        /// <param name="timeout">超时（毫秒）</param>
        /// <param name="isGzip">是否接受 gzip 压缩的应答</param>
        /// <param name="contentType">正文类型，默认表单；只有 param 时为 JSON</param>
        /// <param name="param">原样发送的正文（JSON）</param>
        public static string DownloadString(string url, FormData formData = null, int timeout = 20000, bool isGzip = true,
            string contentType = null, string param = null)
        {
            // param takes precedence over formData when both are given. An empty FormData gives
            // "", which still produces a POST with length zero.
            var body = param ?? formData?.ToString();
            if (contentType == null)
            {
                // An explicit contentType is kept as passed. Otherwise JSON is chosen when param
                // is set, and form encoding in every other case.
                contentType = param != null ? "application/json;charset=utf-8" : "application/x-www-form-urlencoded";
            }
            var request = (HttpWebRequest)WebRequest.Create(GetUrl(url));
            request.Timeout = timeout;
            // ReadWriteTimeout also bounds writing the body and reading the response, not just
            // waiting in GetResponse.
            request.ReadWriteTimeout = timeout;
            request.CookieContainer = Cookies;
            if (isGzip)
            {
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }
            if (body != null)
            {
                // ContentLength is the UTF-8 byte count, not the character count; each Chinese
                // character counts as 3 bytes.
                var bytes = Encoding.UTF8.GetBytes(body);
                request.Method = "POST";
                request.ContentType = contentType;
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            else
            {
                request.Method = "GET";
            }
            // GetResponse throws a WebException for non-success status codes, so callers get an
            // exception rather than the error body.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd().Trim();
            }
        }

        /// <summary>
        /// 提交退货单：表单为 parameters 加 pharmacyId、userId
        /// </summary>
        public static string DownloadStringReturn(string url, Dictionary<string, string> parameters, int pharmacyId, int userId, int timeout)
        {
            var formData = new FormData();
            foreach (var parameter in parameters)
            {
                formData.Add(parameter.Key, parameter.Value);
            }
            // These are added after the caller's entries, so if parameters already holds
            // pharmacyId or userId, both copies are sent.
            formData.Add("pharmacyId", pharmacyId.ToString());
            formData.Add("userId", userId.ToString());
            return DownloadString(url, formData, timeout);
        }

        private static string GetUrl(string url)
        {
            return url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? url
                : "http://" + AppConfig.CurrentServer + url;
        }
    }
}
