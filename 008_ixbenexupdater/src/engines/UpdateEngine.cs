/*
 * Updates one application from the server and reports progress through static events. CheckUpdate
 * runs UpdateApps on a new thread when the server answers a ping; otherwise it only rescans local
 * files and reports completion. UpdateApps rescans local hashes and fetches files.xml for the app,
 * channel and version. It then drops entries that need no download, moves current copies into an
 * "<AppName>old<AppVer>" folder, downloads the rest, runs RunOnce files and records the new
 * version. Any exception copies the backup back and raises UpdateFail. Events reach handlers only
 * when the handler target is a Form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ixbenex.updater.engines
{
    public static class PipeMessageType
    {
        //update start.
        public const byte UpdateStart = 0;
        //update complete.  
        public const byte UpdateComplete = 1;
        //item resolved.	  
        public const byte ItemResolved = 2;
        //0xFF	any exception.
        public const byte Fail = 255;
    }

    public class UpdateStartEventArgs : EventArgs
    {
        public int TotalCount { get; set; }

    }

    public delegate void UpdateAppStartHandler(object sender, UpdateStartEventArgs e);
    public delegate void UpdateSelfHandler(object sender, UpdateSelfEventArgs e);

    public class UpdateSelfEventArgs : EventArgs
    {
        public string UpdateFile { get; set; }

    }

    /// <summary>
    /// Carries CheckUpdate's arguments as one object, since a parameterized thread start takes a
    /// single object argument.
    /// </summary>
    public class UpdateParam
    {
        public int AppId { get; set; }
        public string AppName { get; set; }
        public string Channel { get; set; }
        public string TargetVersion { get; set; }
    }

    public static class UpdateEngine
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(UpdateEngine));

        public static event UpdateAppStartHandler UpdateStart;
        public static event EventHandler UpdateCompleted;
        public static event EventHandler AppUpdateCompleted;
        public static event EventHandler ItemResolved;
        public static event EventHandler UpdateFail;

        /// <summary>
        /// Set once a backup has been made; RollBack does nothing while it is false. Nothing in
        /// this class sets it back to false.
        /// </summary>
        private static bool _hasBackup;
        /// <summary>
        ///     搜索列表和本地版本信息。
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="appName"></param>
        /// <param name="channel"></param>
        /// <param name="targetVersion"></param>
        internal static void CheckUpdate(int appId, string appName, string channel, string targetVersion)
        {

            if (NetService.IsOnline)
            {
                var updateThread = new Thread(UpdateApps);
                var paramObj = new UpdateParam();
                paramObj.AppId = appId;
                paramObj.AppName = appName;
                paramObj.Channel = channel;
                paramObj.TargetVersion = targetVersion;
                // The thread is a foreground thread by default, so the process keeps running until
                // the update finishes.
                updateThread.Start(paramObj);
            }
            else
            {
                if (!NetService.IsOnline)
                {
                    // Offline path: refreshes the stored hashes, signals completion and marks the
                    // options as initialized on first run.
                    ScanFiles();
                    FireEvent(UpdateCompleted, null, null);
                    if (!Options.IsInited)
                    {
                        Options.IsInited = true;
                    }
                }
            }
        }

        private static void UpdateApps(object arg)
        {
            Logger.Debug("Start");
           // The cast requires the UpdateParam built by CheckUpdate; any other argument throws
           // outside the try block.
           var param = (UpdateParam) arg;
            try
            {
                //更新之前，先扫描所有应用文件。
                ScanFiles();
                var execList = new List<FfFile>();
                var installExecList = new List<FfFile>();
                var application = Apps.GetApp(param.AppId);
                Logger.Debug(String.Format("Application {0} is not be found.", application));
                // AppId 0 with no registered entry stands for the launcher itself, with its
                // version read from Launcher.exe in the current working directory.
                if (application == null && param.AppId == 0)
                {
                    application = new App
                    {
                        AppId = 0, 
                        AppName = "Launcher", 
                        AppIcon = "",
                        AppPath = "Launcher.exe", 
                        AppVer = FileVersionInfo.GetVersionInfo(("Launcher.exe")).ProductVersion
                    };
                }
                if (application == null)
                {
                    throw new ArgumentException("Unknown app id.", "-appId");
                }
                // Every later local path, backup and process working directory is resolved under
                // this folder.
                string appFolder = new FileInfo(application.AppPath).DirectoryName;
                
                //获取需要更新的文件
                string downloadUrl = string.Format("/pub/{0}/{1}/{2}/files.xml", param.AppName, param.Channel, param.TargetVersion);
                Logger.Debug("downloading file:" + downloadUrl);
                // A download or timeout failure lands in the catch below. It happens before any
                // backup, so no files have been touched yet.
                var xmlFileset = NetService.DownloadString(downloadUrl, null, 10000);
                // The file list is an XML-serialized List<FfFile>, and GenerateDownloadList then
                // trims it in place.
                var serializer = new XmlSerializer(typeof (List<FfFile>));
                var fileSet = (List<FfFile>)
                    serializer.Deserialize(new StringReader(xmlFileset));
                //获取需要下载的文件列表
                GenerateDownloadList(fileSet, application);
                // TotalCount counts every remaining entry, but the loop below handles only entries
                // with this AppId, so ItemResolved can fire fewer times than TotalCount.
                FireEvent(UpdateStart, null, new UpdateStartEventArgs { TotalCount = fileSet.Count });
                //备份文件
                BackupFiles(fileSet, application);
                //下载文件
                foreach (FfFile fileInfo in fileSet.Where(f=> f.AppId == application.AppId))
                {
                    // RunOnce and Install are checked independently, so one file can land in both
                    // lists.
                    if (fileInfo.RunOnce)
                    {
                        execList.Add(fileInfo);
                    }
                    if (fileInfo.Install)
                    {
                        installExecList.Add(fileInfo);
                    }
                    // The server path is /pub/{app}/{channel}/{version}/{FilePath}, and the local
                    // path is the same FilePath under appFolder with '/' turned into the platform
                    // separator.
                    NetService.DownloadFile(string.Format("/pub/{0}/{1}/{2}/{3}", param.AppName, param.Channel,
                                                          param.TargetVersion,fileInfo.FilePath), Path.Combine(appFolder, fileInfo.FilePath.Replace('/', Path.DirectorySeparatorChar)));
                    Logger.Debug(string.Format(" downLoad{0}",fileInfo.FilePath.Replace("/", @"\")));
                    // One ItemResolved per file, raised only after that file has downloaded.
                    FireEvent(ItemResolved, null, null);
                    Logger.Debug(string.Format(" downLoad{0} ItemResolved", fileInfo.FilePath.Replace("/", @"\")));


                }
                //执行下载的文件
                foreach (var fileInfo in execList.OrderBy(f=>f.Sort))
                {
                    // RunOnce files run without a window from appFolder, in ascending Sort order.
                    // Each one is awaited before the next starts, so they run strictly one after
                    // another.
                    if (appFolder != null)
                    {
                        Logger.Debug(" exec  file:" + fileInfo.FilePath);
                        var process = new Process
                        {
                            StartInfo =
                                {
                                    FileName = Path.Combine(appFolder, fileInfo.FilePath.Replace('/', Path.DirectorySeparatorChar)),
                                    WorkingDirectory = appFolder,
                                    CreateNoWindow = true,
                                    UseShellExecute = false
                                }
                        };
                        process.Start();
                        process.WaitForExit();
                        Logger.Debug(" execed  file:" + fileInfo.FilePath);
                    }
                }
                Logger.Debug(" all execed ");
                // The new version is recorded only after every download and run has succeeded, and
                // it is stored under the app's id, which adds the launcher entry for id 0.
                application.AppVer = param.TargetVersion;
                Apps.AllApps[application.AppId]= application;
                Apps.SaveChanges();
                
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateApps error!", ex);
                // The app's stored AppVer is used to find the same "<AppName>old<AppVer>" folder
                // BackupFiles created, because the version is only saved at the end of a
                // successful run.
                RollBack(Apps.GetApp(param.AppId));
                FireEvent(UpdateFail, null, null);
                return;
            }

            // UpdateCompleted fires only when the whole update succeeded; the failure path returns
            // before reaching it.
            FireEvent(UpdateCompleted, null, null);
        }

        /// <summary>
        /// Keeps the two newest "&lt;AppName&gt;old*" folders by creation time and deletes the rest
        /// recursively. With five backups, indexes 2, 3 and 4 go, removed one at a time from index
        /// 2.
        /// </summary>
        private static void ClearUpdateFile(App application)
        {
            Logger.Debug("Start");
            var dirs = ((new FileInfo(application.AppPath).Directory)).GetDirectories(string.Format("{0}old*",application.AppName))
                .OrderByDescending(e=>e.CreationTime)
                .ToList();
            while (dirs.Count > 2)
            {
                var deletedPath = dirs[2].FullName;
                Directory.Delete(deletedPath, true);
                dirs.RemoveAt(2);
                Logger.Debug(string.Format("  delete directory:{0}", deletedPath));
            }
            Logger.Debug("End");
        }

        /// <summary>
        /// Copies the backup folder over the app folder and overwrites the files listed in it.
        /// Files that had no earlier copy remain as downloaded.
        /// </summary>
        private static void RollBack(App application)
        {
            Logger.Debug(" Start RollBack");
            if (!_hasBackup)
            {
                return;
            }
            string dirPath =new FileInfo(application.AppPath).DirectoryName; 
            string historyFolder = Path.Combine(dirPath, application.AppName + "old" + application.AppVer);
            if (Directory.Exists(historyFolder))
            {
                CopyDirectory(historyFolder, dirPath);
            }
            Logger.Debug("End");
            
        }

        /// <summary>
        /// Copies the tree recursively, overwriting existing files. Errors are logged and
        /// swallowed: a failure stops the rest of that folder level, while the caller carries on.
        /// </summary>
        private static void CopyDirectory(string sourcePath, string destPath)
        {
            var folderInfo = new DirectoryInfo(sourcePath);
            FileInfo[] files = folderInfo.GetFiles();
            DirectoryInfo[] folders = folderInfo.GetDirectories();
            try
            {
                foreach (var file in files)
                {
                    File.Copy(Path.Combine(sourcePath, file.Name),
                              Path.Combine(destPath, file.Name), true);
                }
                foreach (var folder in folders)
                {
                    CopyDirectory(Path.Combine(sourcePath, folder.Name),
                                  Path.Combine(destPath, folder.Name));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Moves, not copies, every existing local file still in the list, whatever its AppId, into
        /// the history folder with the same relative path. It replaces any older backup of the same
        /// name. Top-level *.sqlite files are then copied. _hasBackup is set only after all of this
        /// succeeds; any move error propagates to UpdateApps.
        /// </summary>
        private static void BackupFiles(List<FfFile> webFiles, App application)
        {
            Logger.Debug("Start");
            string appFolder =new FileInfo(application.AppPath).DirectoryName;
            var historyFolder = Path.Combine(appFolder, application.AppName + "old" + application.AppVer);
            if (!Directory.Exists(historyFolder))
            {
                Directory.CreateDirectory(historyFolder);
            }
            foreach (var file in webFiles)
            {
                //备份旧文件
                var oldFile = Path.Combine(appFolder, file.FilePath.Replace('/', Path.DirectorySeparatorChar));
                var bakFile = Path.Combine(historyFolder, file.FilePath.Replace('/', Path.DirectorySeparatorChar));
                if (File.Exists(oldFile))
                {
                    var bakDir = Path.GetDirectoryName(bakFile);
                    if (!Directory.Exists(bakDir))
                    {
                        Directory.CreateDirectory(bakDir);
                    }
                    
                    try
                    {
                        if (File.Exists(bakFile))
                        {
                            File.Delete(bakFile);
                        }
                        
                        File.Move(oldFile, bakFile);
                        Logger.Debug("  backup file:" + oldFile);
                    }
                    catch (DirectoryNotFoundException ex)
                    {

                        Logger.Error(ex.Message, ex);
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message, ex);
                        throw;
                    }
                }
            }
            //backup *.sqlite
            var folderInfo = new DirectoryInfo(appFolder);
            foreach (var sqlite in folderInfo.GetFiles("*.sqlite"))
            {
                File.Copy(Path.Combine(appFolder, sqlite.Name),
                              Path.Combine(historyFolder, sqlite.Name), true);
            }
            _hasBackup = true;
            Logger.Debug("End");
        }
        
        private static void GenerateDownloadList(List<FfFile> webFiles, App application)
        {
            Logger.Debug("Start");
            //获取本地文件列表
            string dirPath = new FileInfo(application.AppPath).DirectoryName;
            // Walks backwards so that removing an entry does not shift the entries still to be
            // visited.
            for (var i = webFiles.Count - 1; i >= 0; i--)
            {
                var file = webFiles[i];
                // DownOnce files are fetched only while missing locally; an existing copy is never
                // replaced.
                if (file.DownOnce && File.Exists( Path.Combine(dirPath, file.FilePath)))
                {
                    //不更新target元素配置里的文件。
                    webFiles.Remove(file);
                    continue;
                }
                // Entries that Files.EqualFile accepts are dropped only if the file is also
                // present on disk.
                if (Files.EqualFile(file) && File.Exists(Path.Combine(dirPath, file.FilePath)))
                {
                    //如果本地文件和服务器上的一样，并且存在。就删除下载列表里的元素。
                    webFiles.Remove(file);
                }

            }
            Logger.Debug("End");
        }

        /// <summary>
        /// For each registered app, removes stored records whose file no longer exists, then
        /// rehashes every file under the app's folder.
        /// </summary>
        public static void ScanFiles()
        {
            Logger.Debug("Start");
            foreach (var app in Apps.AllApps.Values)
            {
                var files=  Files.GetFiles(app.AppId);
                foreach (var ffFile in files)
                {
                    if (!File.Exists(ffFile.FilePath))
                    {
                        Files.Delete(ffFile);
                    }
                }

                var folder = (new FileInfo(app.AppPath)).DirectoryName;
                ScanHash(folder, app.AppId);
            
            }
        }
        
        /// <summary>
        /// Each file is read whole into memory and hashed with MD5. The hash is stored as uppercase
        /// hex without dashes, e.g. "AB-CD" becomes "ABCD", together with the file's full path.
        /// </summary>
        private static void ScanHash(string dirPath, int appId)
        {
            Logger.Debug("Start");
            var folderInfo = new DirectoryInfo(dirPath);
            
            var md5 = MD5.Create();
            foreach (var fileInfo in folderInfo.GetFiles())
            {
                // These are substring tests, so any file name containing "log" anywhere is also
                // skipped.
                if(fileInfo.Name.Contains("data.sqlite")||fileInfo.Name.Contains("log")|| fileInfo.Name.Contains("localdb.sqlite"))
                    continue;
                var file = fileInfo.OpenRead();
                var bytes = new Byte[file.Length];
                file.Read(bytes, 0, bytes.Length);
                byte[] result = md5.ComputeHash(bytes);
                FfFile ffFile = new FfFile();
                ffFile.AppId = appId;
                ffFile.FilePath = fileInfo.FullName;
                ffFile.Md5 = BitConverter.ToString(result).Replace("-", "");
                file.Close();
                Files.Save(ffFile);
            }
            // Recurses into every subfolder except four excluded names: two fixed folders and the
            // backup folders of two apps.
            foreach (var dir in folderInfo.GetDirectories().Where(e => e.Name != "BackSales" && e.Name != "Update" && !e.Name.StartsWith("复方云POSold") && !e.Name.StartsWith("Launcherold")))
            {
                ScanHash(dir.FullName, appId);
            }

        }

        /// <summary>
        /// Moves every file, except names ending in "sqlite" or "log" or containing "vshost", into
        /// "backupFiles" under the current working directory. Subfolders are moved there too,
        /// except three named ones. str prefixes the log lines.
        /// </summary>
        private static void DeleteOldFiles(string dirPath, string str = "", bool isRoot = true)
        {
            var bakFolder = @"backupFiles";
            Directory.CreateDirectory(bakFolder);
            Logger.Debug(String.Format("{0}Start delete: {1}", str, dirPath));
            var folderInfo = new DirectoryInfo(dirPath);
            foreach (FileInfo fileInfo in folderInfo.GetFiles())
            {
                if (fileInfo.Name.EndsWith("sqlite")||fileInfo.Name.EndsWith("log")|| fileInfo.Name.Contains("vshost"))
                {
                    continue;
                }
                File.Move(fileInfo.FullName, String.Format("{0}/{1}", bakFolder, fileInfo.Name));
                Logger.Debug(String.Format("{0}    Delete {1}", str, fileInfo.Name));
            }
            foreach (DirectoryInfo dirs in folderInfo.GetDirectories().Where(e => e.Name != "BackSales" && e.Name != "Update" && e.Name != "backupFiles"))
            {
                Logger.Debug(String.Format(" {0}Start delete: {1}", str, dirs.FullName));
                Directory.Move(dirs.FullName, String.Format("{0}/{1}", bakFolder, dirs.Name));
                Logger.Debug(String.Format(" {0}End", str));
            }
            _hasBackup = true;
            Logger.Debug(str + "End");
        }

        private static void FireEvent(Delegate evnt, object sender, EventArgs e)
        {
            // Delegate.Target is the target of the last handler in the list; when it is not a
            // Form, no handler runs at all.
            if (evnt != null && evnt.Target is Form)
            {
                var form = (Form)evnt.Target;
                if (form.InvokeRequired)
                {
                    // Invoke blocks the update thread until the UI thread has run the handlers.
                    form.Invoke(evnt, new[] { sender, e });
                }
                else
                {
                    evnt.DynamicInvoke(new[] { sender, e });
                }
            }
        }

        private static void OnAppUpdateCompleted()
        {
            // Copying the event first means it cannot become null between the check and the call;
            // handlers run on the calling thread.
            var handler = AppUpdateCompleted;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
    }
}
