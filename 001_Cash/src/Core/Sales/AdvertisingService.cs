/*
 * Downloads a '|'-separated list of image paths and base URLs once, caches a map from file name to
 * base URL, and keeps a local pic folder in step with that list. The first read of Paths holds the
 * same lock used for singleton creation while it fetches and parses the list. CheckAndLoadFile
 * then deletes local files that are not in the list and hands the missing ones to a Downloader,
 * which fetches them one after another on a background thread. Paths returns as soon as that
 * thread starts, so files may still be arriving while callers use the map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Cash.Support.Net;
using NLog;

namespace Cash.Core.Sales
{
    public class AdvertisingService
    {
        /// <summary>
        /// Volatile so that a thread taking the unlocked path in CreateInstance sees the instance
        /// only after it has been fully constructed.
        /// </summary>
        private static volatile AdvertisingService _instance;
        /// <summary>
        /// Guards both singleton creation and the first load of Paths, so concurrent first readers
        /// of Paths wait for one download instead of each fetching the list.
        /// </summary>
        private static readonly object LockHelper = new object();
        /// <summary>
        /// Stays null until a download parses at least one pair, and also after a failed or empty
        /// fetch, so the next read of Paths tries the download again.
        /// </summary>
        private Dictionary<string, string> _paths;

        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private AdvertisingService()
        {
        }
        /// <summary>
        /// Double-checked: the unlocked test returns quickly once the instance exists, and the
        /// locked test stops two threads that both saw null from each creating one.
        /// </summary>
        public static AdvertisingService CreateInstance()
        {
            if (_instance != null) return _instance;
            lock (LockHelper)
            {
                if (_instance == null)
                    _instance = new AdvertisingService();
            }
            return _instance;
        }

        public Dictionary<string, string> Paths
        {
            get
            {
                lock (LockHelper)
                {
                    if (_paths != null)
                        return _paths;
                    try
                    {
                        var str = NetworkProvider.DownloadString("/pub/prod/imgs.txt", timeout: 10000, isGzip: false);
                        // Even positions hold an image path and the next odd position holds its
                        // base URL; a trailing element with no partner is ignored.
                        var imgs = str.Split('|');
                        Dictionary<string, string> dic = null;
                        for (var i = 0; i < imgs.Length; i++)
                        {
                            // (i + 1) % 2 == 0 picks i = 1, 3, 5 and so on, so each step reads the
                            // pair at (i - 1, i).
                            if ((i + 1) % 2 == 0)
                            {
                                if (_paths == null)
                                    _paths = new Dictionary<string, string>();
                                if (dic == null)
                                    dic = new Dictionary<string, string>();
                                dic.Add(imgs[i - 1].Substring(imgs[i - 1].LastIndexOf('/') + 1, imgs[i - 1].Length - imgs[i - 1].LastIndexOf('/') - 1), imgs[i] + imgs[i - 1].Substring(1, imgs[i - 1].Length - 1));
                                // Callers get only the base URL for each file name, not the full
                                // download URL that goes to the downloader.
                                _paths.Add(imgs[i - 1].Substring(imgs[i - 1].LastIndexOf('/') + 1, imgs[i - 1].Length - imgs[i - 1].LastIndexOf('/') - 1), imgs[i]);
                            }
                        }
                        // Runs only when at least one pair was parsed.
                        if (dic != null)
                            CheckAndLoadFile(dic);
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e, "获取网络图片时异常  异常信息：{0}", e.Message);
                    }
                    return _paths;
                }
            }
        }
        /// <summary>
        /// Makes the pic folder match the keys of dic: it removes extra files first, then queues
        /// only the names not yet on disk, so images already present are not fetched again.
        /// </summary>
        private void CheckAndLoadFile(Dictionary<string, string> dic)
        {
            var filePath = Downloader.GetFilepath();
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            var dirInfo = new DirectoryInfo(filePath);
            var files = dirInfo.GetFiles();
            foreach (var file in files)
            {
                if (!dic.ContainsKey(file.Name))
                    file.Delete();
            }
            // Re-read after the deletions so the check below sees the folder as it now is.
            files = dirInfo.GetFiles();
            var down = new Downloader();
            foreach (var pair in dic)
            {
                if (files.FirstOrDefault(x => x.Name == pair.Key) == null)
                {
                    // GetFilepath ends with a separator, so appending the file name gives the full
                    // save path, which becomes the key the Downloader writes to.
                    down.DicFile.Add(filePath + pair.Key, pair.Value);
                }
            }
            // A background thread does not keep the process alive on exit, and this method returns
            // without waiting for the downloads.
            var thread = new Thread(down.DownloadPicture) { IsBackground = true };
            thread.Start();
        }
    }
    /// <summary>   
    /// 自定义图片下载器，有一个下载队列，循环下载，  
    /// </summary>   
    public class Downloader
    {
        /// <summary>
        /// Set while one file is being fetched and cleared in finally. Because the loop in
        /// DownloadPicture() calls the overload sequentially, the flag is already false again each
        /// time the loop checks it.
        /// </summary>
        private bool _isDowning;
        /// <summary>
        /// Maps each full local save path to the URL to fetch; the caller fills it before the
        /// thread runs DownloadPicture.
        /// </summary>
        public readonly Dictionary<string, string> DicFile;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        public Downloader()
        {
            _isDowning = false;
            DicFile = new Dictionary<string, string>();
        }
        /// <summary>
        /// 获取下载路径
        /// </summary>      
        /// <returns></returns>
        public static string GetFilepath()
        {
            // The trailing separator lets callers append a file name directly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pic") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 核心代码，调用监听线程下载图片
        /// </summary>
        public void DownloadPicture()
        {
            // Processes entries in order on the calling thread; a failed file is logged and the
            // loop moves on to the next one.
            foreach (var pair in DicFile)
            {
                if (!_isDowning)
                {
                    DownloadPicture(pair.Value, pair.Key);
                }
            }
        }

        /// <summary>   
        /// 下载图片到本地 url图片地址  
        /// </summary>   
        /// <param name="picUrl"></param>   
        /// <param name="savePath"></param>
        private void DownloadPicture(string picUrl, string savePath)
        {
            _isDowning = true;
            WebResponse response = null;
            Stream stream = null;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(picUrl);
                // Timeout is in milliseconds, so each file gets 10 seconds to respond.
                request.Timeout = 10000;
                response = request.GetResponse();
                stream = response.GetResponseStream();

                // Responses whose content type starts with text/ are skipped, and no file is
                // written for them.
                if (!response.ContentType.ToLower().StartsWith("text/"))
                    SaveBinaryFile(response, savePath);
            }
            catch (Exception e)
            {
                _logger.Warn(e, "获取网络图片时异常  异常信息：{0}", e.Message);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
                if (response != null)
                    response.Close();
                _isDowning = false;
            }
        }

        /// <summary>   
        /// 保存二进制文件   
        /// </summary>   
        /// <param name="response"></param>   
        private void SaveBinaryFile(WebResponse response, string savePath)
        {
            const int bufferSize = 1024;
            var buffer = new Byte[bufferSize];
            Stream rsStream = null;
            Stream outStream = null;
            try
            {
                // Removes any older copy so File.Create starts from an empty file.
                if (File.Exists(savePath))
                    File.Delete(savePath);
                outStream = File.Create(savePath);
                rsStream = response.GetResponseStream();
                int readSize;
                // Copies in 1 KB chunks until Read returns 0 at the end of the stream.
                do
                {
                    if (rsStream != null)
                        readSize = rsStream.Read(buffer, 0, buffer.Length);
                    else
                        break;

                    if (readSize > 0)
                        outStream.Write(buffer, 0, readSize);
                } while (readSize > 0);
            }
            catch
            {
                // A partly written file is removed, so the next sync downloads it again.
                if (outStream != null)
                    outStream.Close();
                if (File.Exists(savePath))
                    File.Delete(savePath);
                // Rethrows so the caller's catch logs the failure.
                throw;
            }
            finally
            {
                if (outStream != null)
                    outStream.Close();
                if (rsStream != null)
                    rsStream.Close();
                _isDowning = false;
            }
        }
    }
}
