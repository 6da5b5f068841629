/*
 * Keeps the launcher and the apps it manages up to date. It fetches XML version lists from a
 * version server, compares them with installed versions and starts a separate updater executable
 * that is staged into an "Update" folder. Progress from the child updater comes back over a named
 * pipe whose random name is passed on its command line, and the read callbacks turn each message
 * into a static event. FireEvent runs each event on the UI thread of a Form. ScanFiles and
 * ScanHash rebuild stored MD5 records of app files through Files, and InstallApp downloads a
 * version's file list directly. Updateself, SubProcesses and Options.IsInited are shared across
 * threads, and CheckUpdate only opens the pipe once a prior CheckSelf has set Updateself.
 */
namespace com.ixbenex.launcher.engines
{
    using global::ixbenex.updater.engines;
    using global::ixbenex.updater.util;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Pipes;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;


    public static class UpdateEngine
    {
        /// <summary>
        /// Sent as the channel query parameter and inserted into the download paths of UpdateSelf
        /// and InstallApp.
        /// </summary>
        public static readonly string Channel = "release";

        /// <summary>
        /// Raised with the number of items about to be processed, either from InstallApp or from an
        /// UpdateStart pipe message.
        /// </summary>
        public static event UpdateAppStartHandler UpdateStart;

        public static event EventHandler UpdateCompleted;

        public static event EventHandler AppUpdateCompleted;

        public static event EventHandler ItemResolved;

        public static event EventHandler NeedUpdateSelf;

        public static event EventHandler<UpdateFailEventArgs> UpdateFail;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(UpdateEngine));

        /// <summary>
        /// Set by UpdateSelf when a newer launcher exists. While it is true, CheckUpdate neither
        /// updates apps nor scans files.
        /// </summary>
        public static bool Updateself;

        private const string UpdaterName = "updater.exe";

        /// <summary>
        /// Updater processes started by UpdateApps. Entries are added on the UpdateApps thread and
        /// removed by Process_Exited, which runs when a child exits.
        /// </summary>
        private static readonly List<Process> SubProcesses = new List<Process>();

        /// <summary>
        /// True once every tracked updater child has exited, or when none was started.
        /// </summary>
        public static bool AllSubExit
        {
            get
            {
                return SubProcesses.Count == 0;
            }
        }

        /// <summary>
        /// Returns false for every channel; the argument is not read.
        /// </summary>
        public static bool NeedUpdate(string channel)
        {
            return false;
        }

        /// <summary>
        /// Looks only at the top level of path for a name ending in gsp_pos.exe, matched
        /// case-insensitively through ToLower. The first match is registered as app 1 with its
        /// file's product version and marks options initialised. Returns false when no file
        /// matches.
        /// </summary>
        internal static bool ScanPos(string path)
        {
            var apps = Directory.GetFiles(path);
            foreach (var item in apps)
            {
                if (item.ToLower().EndsWith("gsp_pos.exe"))
                {
                    var info = FileVersionInfo.GetVersionInfo(item);
                    // AppId 1 matches the appId "1" that UpdateApps and InstallPos send to the
                    // version server.
                    Apps.Add(new App
                    {
                        AppName = "示例云客户端",
                        AppIcon = @".\images\logo.png",
                        AppPath = item,
                        AppVer = info.ProductVersion,
                        AppId = 1
                    });
                    Options.IsInited = true;
                    return true;
                }
            }
            return false;
        }


        internal static void CheckUpdate()
        {
            // A new GUID per check gives each run its own pipe name, which reaches the updater
            // through the -pipe switch.
            var pipename = Guid.NewGuid().ToString();
            // Message mode with asynchronous options allows the Begin/End callbacks below. Only
            // this one server instance is created, although up to 3 are allowed.
            var pipe = new NamedPipeServerStream(pipename, PipeDirection.InOut, 3, PipeTransmissionMode.Message, PipeOptions.Asynchronous);
            var state = new PipeState()
            {
                Buffer = new byte[1024],
                Offset = 0,
                Length = 1024,
                Pipe = pipe,
            };
            // Listening starts before any updater is launched, so a child that connects early
            // finds the server waiting.
            pipe.BeginWaitForConnection(OnConnected, state);

            // Online, the version comparison runs on a background thread that receives the pipe
            // name as its argument.
            if (!Updateself && NetService.IsOnline)
            {                             
                var updateProcess = new Thread(UpdateApps) { Name = "UpdateApps" };
                updateProcess.Start(pipename);
            }
            else if (!Updateself && !NetService.IsOnline)
            {
                // Offline, stored hash records are rebuilt from disk and completion is reported at
                // once.
                ScanFiles();
                FireEvent(UpdateCompleted, null, null);
                if (!Options.IsInited)
                {
                    Options.IsInited = true;
                }
            }
        }

        /// <summary>
        /// Waits at most 10 seconds for UpdateSelf. If it runs longer, the caller continues and
        /// Updateself may still be set later by the running thread.
        /// </summary>
        internal static void CheckSelf()
        {
            var selfupdate = new Thread(UpdateSelf) { Name = "Updateself" };
            selfupdate.Start();
            selfupdate.Join(10 * 1000);
        }

        private static void UpdateApps(object arg)
        {
            try
            {
                // The host comes from NetService.VersionServer. The clientId stored in Options
                // identifies this client.
                var url = String.Format("http://{0}/sales/pub.api/version.xml", NetService.VersionServer);
                List<App> applist;
                var param = new Dictionary<string, string> { { "clientId", Options.GetValue("clientId") }, { "channel", Channel }, { "appId", "1" } };
                var result = NetService.DownloadString(url, param);
                var uptodate = true;

                var serial = new XmlSerializer(typeof(List<App>));
                var reader = new StringReader(result);
                applist = (List<App>)serial.Deserialize(reader);

                // For each locally registered app, the server entry with the same AppId is looked
                // up, and CompareTo below zero means the local copy is older.
                foreach (var key in Apps.AllApps.Keys)
                {
                    App current = Apps.GetApp(key);
                    App target = applist.Find(i => i.AppId == current.AppId);
                    if (current.CompareTo(target) < 0)
                    {
                        uptodate = false;
                        var app = "pos";
                        var channel = "release";

                        var pipe = arg as string;
                        // The child is created hidden (createNoWindow true, useShell false) with
                        // app "pos" and channel "release" fixed, and with the pipe name so it can
                        // report progress.
                        var updateExe = CreateProcess(target.AppId, app, channel, new Version(target.AppVer), pipe, true, false);
                        // Added before Start and before Exited can fire, so Process_Exited always
                        // finds the entry to remove.
                        SubProcesses.Add(updateExe);
                        updateExe.Exited += Process_Exited;
                        updateExe.Start();
                    }
                }
                if (!Options.IsInited)
                {
                    Options.IsInited = true;
                }
                // UpdateCompleted fires here only when no app needed updating. Otherwise
                // completion arrives later as an UpdateComplete pipe message handled in OnRead.
                if (uptodate)
                    FireEvent(UpdateCompleted, Thread.CurrentThread, null);
            }
            catch (Exception e)
            {
                // Download, XML or process-start failures are logged and passed to UpdateFail with
                // the exception and its message.
                Logger.Error("UpdateApps error!", e);
                FireEvent(UpdateFail, Thread.CurrentThread, new UpdateFailEventArgs()
                {
                    Message = e.Message,
                    CauseException = e
                });
            }
        }

        private static void Process_Exited(object sender, EventArgs e)
        { 
            // Removing the exited child lets AllSubExit turn true after the last one ends.
            SubProcesses.Remove((Process)sender);
        }

        private static void UpdateSelf(object arg)
        {
            try
            {
                // A path without a host is passed to NetService.DownloadString, unlike the
                // absolute URL in UpdateApps.
                var androidUrl = "/pub/launcher/{0}/version.xml";
                var url = String.Format(androidUrl, Channel);
                var result = NetService.DownloadString(url);
                List<App> list;
                var serializer = new XmlSerializer(typeof(List<App>));
                var reader = new StringReader(result);
                list = (List<App>)serializer.Deserialize(reader);
                // The launcher itself is the entry with AppId 0, the same id passed to the updater
                // below.
                App target = list.Find(i => i.AppId == 0);

                var ver = Assembly.GetExecutingAssembly().GetName().Version;
                var targverStr = target.AppVer;
                var targver = new Version(targverStr);
                if (ver.CompareTo(targver) < 0)
                {
                    // Set before the blocking message box, so CheckUpdate skips app updates once
                    // CheckSelf's join returns.
                    Updateself = true;

                    MessageBox.Show("启动器有新的版本需要更新，请稍候。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    var appId = 0;
                    var app = "launcher";
                    var channel = "release";

                    // An empty pipe name leaves out the -pipe switch, so this updater sends no
                    // progress back. It is started through the shell.
                    var updateExe = CreateProcess(appId, app, channel, targver, "", true, true);
                    // Subscribers hear of the self-update before the updater process starts.
                    FireEvent(NeedUpdateSelf, null, null);
                    updateExe.Start();                    
                }
            }
            catch (Exception e)
            {
                // Failures are only logged. No UpdateFail is raised and Updateself stays false, so
                // normal app checking proceeds.
                Logger.Error("Update self error!", e);
            }
        }

        /// <summary>
        /// Copies the updater and its dependencies into Update (with x64 and x86 subfolders)
        /// relative to the current directory, then builds an unstarted Process. Example: appId 1,
        /// "pos", "release", target 2.0.1 and pipe P give the arguments "-appid 1 -app pos -channel
        /// release -target 2.0.1 -pipe P".
        /// </summary>
        private static Process CreateProcess(int appId, string appName, string channel, Version target, string pipe, bool createNoWindow = false, bool useShell = true)
        {
            Directory.CreateDirectory(Path.Combine("Update", "x64"));
            Directory.CreateDirectory(Path.Combine("Update", "x86"));
            // These File.Copy calls throw when their source is missing, which sends the caller
            // into its catch block. The CopyFile calls just skip absent sources.
            File.Copy(UpdaterName, Path.Combine("Update", UpdaterName), true);
            File.Copy("updater.exe.config", Path.Combine("Update", "updater.exe.config"), true);
            File.Copy("data.sqlite", Path.Combine("Update", "data.sqlite"), true);
            File.Copy("updater.pdb", Path.Combine("Update", "updater.pdb"), true);
            File.Copy("log4net.dll", Path.Combine("Update", "log4net.dll"), true);
            CopyFile("log4net.xml", Path.Combine("Update", "log4net.xml"), true);
            File.Copy("System.Data.SQLite.dll", Path.Combine("Update", "System.Data.SQLite.dll"), true);
            CopyFile("System.Data.SQLite.xml", Path.Combine("Update", "System.Data.SQLite.xml"), true);
            CopyFile(Path.Combine("x64", "SQLite.Interop.dll"), Path.Combine("Update", "x64", "SQLite.Interop.dll"), true);
            CopyFile(Path.Combine("x86", "SQLite.Interop.dll"), Path.Combine("Update", "x86", "SQLite.Interop.dll"), true);
            CopyFile("System.Data.SQLite.dll.config", Path.Combine("Update", "System.Data.SQLite.dll.config"), true);

            // Runtime and framework files are copied only where they exist beside the launcher.
            CopyFile("mscorjit.dll", "Update\\mscorjit.dll", true);
            CopyFile("mscorlib.dll", "Update\\mscorlib.dll", true);
            CopyFile("mscorlib.resources.dll", "Update\\mscorlib.resources.dll", true);
            CopyFile("mscorrc.dll", "Update\\mscorrc.dll", true);
            CopyFile("mscorwks.dll", "Update\\mscorwks.dll", true);
            CopyFile("prcp.nlp", "Update\\prcp.nlp", true);
            CopyFile("sortkey.nlp", "Update\\sortkey.nlp", true);
            CopyFile("sorttbls.nlp", "Update\\sorttbls.nlp", true);
            CopyFile("System.Configuration.dll", "Update\\System.Configuration.dll", true);
            CopyFile("System.Configuration.resources.dll", "Update\\System.Configuration.resources.dll", true);
            CopyFile("System.Core.dll", "Update\\System.Core.dll", true);
            CopyFile("System.Data.DataSetExtensions.dll", "Update\\System.Data.DataSetExtensions.dll", true);
            CopyFile("System.Data.DataSetExtensions.Resources.dll", "Update\\System.Data.DataSetExtensions.Resources.dll", true);
            CopyFile("System.Data.dll", "Update\\System.Data.dll", true);
            CopyFile("System.Data.Resources.dll", "Update\\System.Data.Resources.dll", true);
            CopyFile("System.Deployment.dll", "Update\\System.Deployment.dll", true);
            CopyFile("System.Deployment.resources.dll", "Update\\System.Deployment.resources.dll", true);
            CopyFile("System.dll", "Update\\System.dll", true);
            CopyFile("System.Drawing.dll", "Update\\System.Drawing.dll", true);
            CopyFile("System.Drawing.Resources.dll", "Update\\System.Drawing.Resources.dll", true);
            CopyFile("System.EnterpriseServices.dll", "Update\\System.EnterpriseServices.dll", true);
            CopyFile("System.EnterpriseServices.Resources.dll", "Update\\System.EnterpriseServices.Resources.dll", true);
            CopyFile("System.Management.dll", "Update\\System.Management.dll", true);
            CopyFile("System.Web.Extensions.dll", "Update\\System.Web.Extensions.dll", true);
            CopyFile("System.Web.Services.dll", "Update\\System.Web.Services.dll", true);
            CopyFile("System.Web.Services.Resources.dll", "Update\\System.Web.Services.Resources.dll", true);
            CopyFile("System.Windows.Forms.dll", "Update\\System.Windows.Forms.dll", true);
            CopyFile("System.Windows.Forms.Resources.dll", "Update\\System.Windows.Forms.Resources.dll", true);
            CopyFile("System.Xml.dll", "Update\\System.Xml.dll", true);
            CopyFile("System.Xml.Linq.dll", "Update\\System.Xml.Linq.dll", true);
            CopyFile("System.Xml.Linq.resources.dll", "Update\\System.Xml.Linq.resources.dll", true);
            CopyFile("System.Xml.Resources.dll", "Update\\System.Xml.Resources.dll", true);

            CopyFile("System.Printing.resources.dll", "Update\\System.Printing.resources.dll", true);
            CopyFile("System.Printing.dll", "Update\\System.Printing.dll", true);

            // EnableRaisingEvents is required for the Exited handler that UpdateApps attaches.
            var updateProcess = new Process
            {
                StartInfo =
                  {
                      FileName = Path.Combine("Update", UpdaterName),
                      WorkingDirectory =  Application.StartupPath,
                      CreateNoWindow = createNoWindow,
                      UseShellExecute = useShell,
                      WindowStyle = ProcessWindowStyle.Hidden,
                      Arguments = string.Format("-appid {0} -app {1} -channel {2} -target {3}", appId, appName, channel, target),
                  },
                EnableRaisingEvents = true,
            };
            // Only a non-empty pipe name adds the -pipe switch.
            if (!string.IsNullOrEmpty(pipe))
            {
                updateProcess.StartInfo.Arguments += (string.Format(" -pipe {0}", pipe));
            }
            return updateProcess;
        }

        /// <summary>
        /// Returns false without copying when the source does not exist. The overwrite argument is
        /// not read, and existing targets are always overwritten.
        /// </summary>
        private static bool CopyFile(string source, string dest, bool overwrite)
        {
            if (!File.Exists(source))
                return false;
            File.Copy(source, dest, true);
            return true;
        }

        /// <summary>
        /// Runs when a client connects, finishes the wait and starts the first read into the
        /// state's 1024-byte buffer. An EndWaitForConnection failure is logged and the read is
        /// still attempted.
        /// </summary>
        private static void OnConnected(IAsyncResult ar)
        {
            Logger.Debug(string.Format("NamedPipe catch a connection. IsCompleted: {0}", ar.IsCompleted));
            if (ar.IsCompleted)
            {
                try
                {
                    Logger.Debug("Get PipeState.");
                    var state = ar.AsyncState as PipeState;
                    try
                    {
                        state?.Pipe.EndWaitForConnection(ar);
                    }
                    catch (Exception readEnd)
                    {
                        Logger.Error(readEnd.Message, readEnd);
                    }

                    Logger.Debug("NamedPipe begin read.");
                    state?.Pipe.BeginRead(state.Buffer, state.Offset, state.Length, OnRead, state);
                }
                catch (Exception eRead)
                {
                    Logger.Error(eRead.Message, eRead);
                }
            }
        }

        /// <summary>
        /// Each completed read maps one message to an event and then reads again into the same
        /// buffer. The loop runs until the client disconnects or sends UpdateComplete. EndRead's
        /// byte count is not used, and Parse receives the whole buffer.
        /// </summary>
        private static void OnRead(IAsyncResult ar)
        {
            Logger.Debug("NamedPipe has read something.");
            if (ar.IsCompleted)
            {
                var state = ar.AsyncState as PipeState;

                if (state != null)
                {
                    state.Pipe.EndRead(ar);
                    // When the child has gone, the pipe reports not connected, so the server is
                    // closed and no further read is issued.
                    if (!state.Pipe.IsConnected)
                    {
                        Logger.Debug("NamedPipe has closed.");
                        state.Pipe.Disconnect();
                        state.Pipe.Dispose();
                        return;
                    }
                    var messasge = PipeMessage.Parse(state.Buffer);
                    switch (messasge.MessageType)
                    {
                        case PipeMessageType.UpdateStart:
                            // The message body is converted to the total item count that
                            // UpdateStart carries.
                            FireEvent(UpdateStart, null, new UpdateStartEventArgs() { TotalCount = Converter.ToInt32(messasge.MessageBody) });
                            break;
                        case PipeMessageType.ItemResolved:
                            FireEvent(ItemResolved, null, null);
                            break;
                        // UpdateComplete ends the exchange: the pipe is closed and the read loop
                        // stops.
                        case PipeMessageType.UpdateComplete:
                            FireEvent(UpdateCompleted, null, null);
                            Logger.Debug("UpdateComplete  NamedPipe has closed.");
                            state.Pipe.Disconnect();
                            state.Pipe.Dispose();
                            return;
                        case PipeMessageType.Fail:
                            // The pipe's Fail message raises UpdateFail with null arguments,
                            // unlike UpdateApps, which supplies exception details.
                            FireEvent(UpdateFail, null, null);
                            break;
                    }
                    Logger.Debug("NamePipe begin read next message.");
                    state.Pipe.BeginRead(state.Buffer, state.Offset, state.Length, OnRead, state);
                }
            }
        }

        /// <summary>
        /// For each registered app, deletes stored records whose file has vanished, then rehashes
        /// everything under the directory holding the app's executable.
        /// </summary>
        public static void ScanFiles()
        {
            foreach (var app in Apps.AllApps.Values)
            {
                foreach (var file in Files.GetFiles(app.AppId))
                {
                    if (!File.Exists(file.FilePath))
                    {
                        Files.Delete(file);
                    }
                }
                var fi = new FileInfo(app.AppPath);
                ScanHash(fi.DirectoryName, app.AppId);
            }
        }

        /// <summary>
        /// Recursively saves an FfFile with an MD5 for each file. It skips names containing
        /// data.sqlite or ending in "log", and subfolders named BackSales at any depth. Hash bytes
        /// AB 01 become "AB-01" from BitConverter, then "AB01" once the dashes are removed.
        /// </summary>
        private static void ScanHash(string dirPath, int appId)
        {
            var directory = new DirectoryInfo(dirPath);

            MD5 md5 = System.Security.Cryptography.MD5.Create();
            var files = directory.GetFiles();
            foreach (var file in files)
            {
                if (file.Name.Contains("data.sqlite") || file.Name.EndsWith("log"))
                    continue;
                FileStream fs = file.OpenRead();
                // The whole file is held in memory, and a single Read call is relied on to fill
                // the buffer.
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                var hash = md5.ComputeHash(buffer);
                var ff = new FfFile();
                ff.AppId = appId;
                ff.FilePath = file.FullName;
                ff.Md5 = BitConverter.ToString(hash).Replace("-", "");
                fs.Close();
                Files.Save(ff);
            }

            var directorys = directory.GetDirectories().Where(e => e.Name != "BackSales");
            foreach (var dir in directorys)
                ScanHash(dir.FullName, appId);
        }

        /// <summary>
        /// A handler is invoked only when the delegate's Target is a Form: through Invoke from
        /// other threads, directly on the UI thread. Static or non-Form handlers are not called,
        /// and for a multicast delegate Target reflects only the last subscriber.
        /// </summary>
        private static void FireEvent(Delegate evnt, object sender, EventArgs e)
        {
            if (evnt != null)
            {
                var target = evnt.Target as Form;
                if (target != null)
                {
                    var io = target;
                    if (io.InvokeRequired)
                    {
                        // Invoke blocks the worker thread until the UI thread has run the handler.
                        io.Invoke(evnt, new[] { sender, e });
                    }
                    else
                    {
                        evnt.DynamicInvoke(new[] { sender, e });
                    }
                }
            }
        }

        /// <summary>
        /// Receives an App from InstallPos's thread and downloads files.xml for that app version.
        /// Each entry with a matching AppId is either counted as resolved or downloaded and
        /// recorded. Afterwards it raises UpdateCompleted and then AppUpdateCompleted.
        /// </summary>
        internal static void InstallApp(object param)
        {
            try
            {
                var app = (App)param;
                var target = new FileInfo(app.AppPath).DirectoryName;
                var url = String.Format("/pub/pos/{0}/{1}/files.xml", Channel, app.AppVer);
                var result = NetService.DownloadString(url);
                XmlSerializer serial = new XmlSerializer(typeof(List<FfFile>));
                StringReader reader = new StringReader(result);
                var list = (List<FfFile>)serial.Deserialize(reader);
                // TotalCount counts every list entry before the AppId filter, so it can exceed the
                // number of ItemResolved events raised.
                FireEvent(UpdateStart, null, new UpdateStartEventArgs { TotalCount = list.Count });
                foreach (var file in list.Where(f => f.AppId == app.AppId))
                {
                    // DownOnce files are fetched only when they are absent locally.
                    if (file.DownOnce)
                        if (File.Exists(target + "\\" + file.FilePath))
                        {
                            FireEvent(ItemResolved, null, null);
                            continue;
                        }
                    // A file matching its stored record, as judged by Files.EqualFile, is skipped
                    // only if it also exists on disk.
                    if (Files.EqualFile(file))
                    {
                        if (File.Exists(target + "\\" + file.FilePath))
                        {
                            FireEvent(ItemResolved, null, null);
                            continue;
                        }
                    }
                    var localPath = target + "\\" + file.FilePath.Replace("/", "\\");
                    // Entries whose path resolves outside the install folder, such as "../x.dll",
                    // are skipped but still counted as resolved.
                    if (!IsInsideFolder(target, localPath))
                    {
                        Logger.Warn(string.Format("Skipped file outside install folder: {0}", file.FilePath));
                        FireEvent(ItemResolved, null, null);
                        continue;
                    }
                    // The remote path uses the original relative name. FilePath is then replaced
                    // with the local path, so Files.Save records where the file landed.
                    var filePath = string.Format("/pub/pos/{0}/{1}/{2}", Channel, app.AppVer, file.FilePath);
                    file.FilePath = localPath;
                    NetService.DownloadFile(filePath, file.FilePath);
                    Files.Save(file);
                    FireEvent(ItemResolved, null, null);
                }
                FireEvent(UpdateCompleted, null, null);
                if (!Options.IsInited)
                {
                    Options.IsInited = true;
                }
                // AppUpdateCompleted bypasses FireEvent, so its handlers run on this worker
                // thread.
                OnAppUpdateCompleted();
            }
            catch (Exception ex)
            {
                Logger.Error("Install App Error!", ex);
                FireEvent(UpdateFail, Thread.CurrentThread, new UpdateFailEventArgs()
                {
                    Message = ex.Message,
                    CauseException = ex
                });
            }
        }

        /// <summary>
        /// Looks up appId in the server's version list and prefixes its relative AppPath with path,
        /// then registers the app and installs on a new thread. Example: path "D:\pos" with AppPath
        /// "bin/pos.exe" becomes "D:\pos\bin\pos.exe".
        /// </summary>
        internal static void InstallPos(int appId, string path)
        {
            var appCheckUrl = String.Format("http://{0}/sales/pub.api/version.xml", NetService.VersionServer);
            var param = new Dictionary<string, string> { { "clientId", "00000000-0000-0000-0000-000000000000" }, { "channel", Channel }, { "appId", "1" } };
            var queryResult = NetService.DownloadString(appCheckUrl, param);

            var serial = new XmlSerializer(typeof(List<App>));
            var queryReader = new StringReader(queryResult);
            var applist = (List<App>)serial.Deserialize(queryReader);
            var posapp = applist.Find(a => a.AppId == appId);
            if (path.EndsWith("\\"))
                posapp.AppPath = path + posapp.AppPath.Replace("/", "\\");
            else
                posapp.AppPath = path + "\\" + posapp.AppPath.Replace("/", "\\");
            Apps.Add(posapp);
            var instthread = new Thread(InstallApp);
            instthread.Start(posapp);            
        }

        /// <summary>
        /// Appending the separator keeps "C:\app2" from counting as inside "C:\app", and the
        /// comparison ignores case. Example: "C:\app\..\x.dll" normalises to "C:\x.dll", which lies
        /// outside "C:\app\".
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            var root = Path.GetFullPath(baseDir).TrimEnd('\\') + "\\";
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private static void OnAppUpdateCompleted()
        {
            AppUpdateCompleted?.Invoke(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Signature of the UpdateStart event, carrying the item total.
    /// </summary>
    public delegate void UpdateAppStartHandler(object sender, UpdateStartEventArgs e);

    public class UpdateStartEventArgs : EventArgs
    {
        public int TotalCount { get; set; }
    }

    public delegate void UpdateSelfHandler(object sender, UpdateSelfEventArgs e);

    public class UpdateSelfEventArgs : EventArgs
    {
        public string UpdateFile { get; set; }
    }

    /// <summary>
    /// Byte codes compared with PipeMessage.MessageType in OnRead. 0xff is the failure code.
    /// </summary>
    public static class PipeMessageType
    {
        public const byte UpdateStart = 0x0;
        public const byte UpdateComplete = 0x1;
        public const byte ItemResolved = 0x2;
        public const byte Fail = 0xff;
    }
}
