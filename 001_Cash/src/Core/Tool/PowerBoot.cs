/*
 * Turns starting the application with Windows on or off. On XP it writes or removes a value under
 * the machine-wide Run registry key, named after the executable module and holding its quoted path
 * plus a --cmd=autorun argument. On later systems it registers a Task Scheduler task, named by
 * taskName, that starts the executable at logon with the highest run level. That task stores the
 * install folder in its description, so a moved installation is detected. Start and Stop choose
 * the path by OS version and log any exception together with the last Win32 error code.
 */
using Cash.Helper;
using Cash.LogManager;
using Cash.Model.Enum;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using TaskScheduler;

namespace Cash.Core.Tool
{
    /// <summary>
    /// 开机自动启动
    /// </summary>
    public class PowerBoot
    {
        /// <summary>
        /// 任务计划名称
        /// </summary>
        static string taskName = "Cash3Run";
        #region 方法
        /// <summary>
        /// 开始开机启动
        /// </summary>
        public static void Start()
        {
            try
            {
                // Only XP uses the registry here; every other version relies on the scheduled task
                // alone.
                if (SysInfoHelper.GetVersionOS() == WinVersion.XP)
                {
                    _ = SetMeStart(true);
                }
                else
                {
                    //创建者
                    string creator = "PC3.0";
                    //执行路径
                    string path = Process.GetCurrentProcess().MainModule.FileName;
                    //路径目录
                    string description = AppDomain.CurrentDomain.BaseDirectory;

                    // IsExists also deletes a task whose description no longer matches the current
                    // folder, so a moved installation falls through to creating a new task here.
                    if (!IsExists(taskName))
                    {
                        _ = CreateTaskScheduler(creator, taskName, path, description);
                    }
                }
            }
            catch (Exception ex)
            {
                _ = Log4NetManager.WriteLog($"设置开机自启失败:{ex.Message},错误代码:{Marshal.GetLastWin32Error()}");
            }
        }
        /// <summary>
        /// 关闭开机启动
        /// </summary>
        public static void Stop()
        {
            try
            {
                // Registry removal is tried on every OS, so an existing Run value is cleared even
                // where the task is used; a value is deleted only if it is present.
                _ = SetMeStart(false);

                if (SysInfoHelper.GetVersionOS() != WinVersion.XP)
                {
                    if (IsExists(taskName))
                    {
                        DeleteTask(taskName);
                    }
                }
            }
            catch (Exception ex)
            {
                _ = Log4NetManager.WriteLog($"取消开机自启失败:{ex.Message},错误代码:{Marshal.GetLastWin32Error()}");
            }
        }
        #endregion

        #region XP方法
        /// <summary>
        /// 对程序进行自启动设置
        /// </summary>
        /// <param name="onOff">开启/关闭</param>
        /// <returns></returns>
        static bool SetMeStart(bool onOff)
        {
            // The registry value is named after the running module, and its data is built from the
            // module's full path.
            bool data = false;
            string appName = Process.GetCurrentProcess().MainModule.ModuleName;
            string appPath = Process.GetCurrentProcess().MainModule.FileName;
            data = SetAutoStart(onOff, appName, appPath);

            return data;
        }
        /// <summary>
        /// 设置自启动
        /// </summary>
        /// <param name="onOff">true :开机启动;false :取消启动</param>
        /// <param name="appName">应用程序名称</param>
        /// <param name="appPath">应用程序路径</param>
        /// <returns></returns>
        static bool SetAutoStart(bool onOff, string appName, string appPath)
        {
            // The registry is touched only when the current state differs from the request; if it
            // already matches, nothing is written and true is returned.
            bool data = true;
            //不设置开机启动&&添加开机启动
            if (!IsExistKey(appName) && onOff)
            {
                data = SelfRunning(onOff, appName, appPath);
            }
            //已设置开机启动&&删除开机启动
            else if (IsExistKey(appName) && !onOff)
            {
                data = SelfRunning(onOff, appName, appPath);
            }

            return data;
        }
        /// <summary>
        /// 判断是否已经应有开机启动项
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        static bool IsExistKey(string keyName)
        {
            try
            {
                bool data = false;
                RegistryKey LocalMachine = Registry.LocalMachine;
                // The Run key is opened writable, and a missing key is created level by level, so
                // even a plain lookup may create keys.
                RegistryKey runs = LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (runs == null)
                {
                    RegistryKey software = LocalMachine.CreateSubKey("SOFTWARE");
                    RegistryKey microsoft = software.CreateSubKey("Microsoft");
                    RegistryKey windows = microsoft.CreateSubKey("Windows");
                    RegistryKey currentVersion = windows.CreateSubKey("CurrentVersion");
                    RegistryKey run = currentVersion.CreateSubKey("Run");
                    runs = run;
                }
                string[] runsName = runs.GetValueNames();
                foreach (string strName in runsName)
                {
                    // Names are compared case-insensitively by upper-casing both sides.
                    if (strName.ToUpper() == keyName.ToUpper())
                    {
                        data = true;
                        return data;
                    }
                }

                return data;
            }
            catch
            {
                // Any failure, such as lacking rights to open the machine-wide key, is reported as
                // not present.
                return false;
            }
        }
        /// <summary>
        /// 写入注册表
        /// </summary>
        /// <param name="isStart">true :开机启动;false :开机不启动</param>
        /// <param name="exeName">应用程序名称</param>
        /// <param name="path">应用程序路径</param>
        /// <returns></returns>
        static bool SelfRunning(bool isStart, string exeName, string path)//设置开机自启动
        {
            // When enabling, the value stores the quoted executable path followed by
            // --cmd=autorun, so spaces in the path stay one argument. When disabling, the value
            // whose name matches case-insensitively is deleted.
            try
            {
                //LocalMachine
                RegistryKey LocalMachine = Registry.LocalMachine;
                //OpenSubKey
                //@SOFTWARE:程序的信息
                //\Microsoft\Windows\CurrentVersion：子项
                //\Run:项
                RegistryKey key = LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (key == null)
                {
                    //创建子项
                    _ = LocalMachine.CreateSubKey(@"SOFTWARE//Microsoft//Windows//CurrentVersion//Run");
                }
                //开启
                if (isStart)
                {
                    //参数
                    path = "\"" + path + "\" --cmd=autorun";
                    //将路径写入RUN项
                    key.SetValue(exeName, path);
                    //关闭此项
                    key.Close();
                }
                //关闭
                else
                {
                    string[] runs = key.GetValueNames();
                    foreach (string strName in runs)
                    {
                        if (strName.ToUpper() == exeName.ToUpper())
                        {
                            //删除
                            key.DeleteValue(exeName);
                            //关闭此项
                            key.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string message = e.Message;
                // Any registry error is reported to the caller as false.
                return false;
            }

            return true;
        }
        #endregion

        #region WIN7方法
        /// <summary>
        /// 获取所有任务
        /// </summary>
        /// <returns></returns>
        static IRegisteredTaskCollection GetAllTasks()
        {
            // Connects to the local Task Scheduler and lists the tasks of the root folder, hidden
            // ones included.
            TaskSchedulerClass ts = new TaskSchedulerClass();
            ts.Connect();
            ITaskFolder folder = ts.GetFolder("\\");
            IRegisteredTaskCollection tasks = folder.GetTasks((int)_TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN);

            return tasks;
        }
        /// <summary>
        /// 判断计划任务是否存在
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="is2_0"></param>
        /// <returns></returns>
        static bool IsExists(string taskName, bool is2_0 = false)
        {
            bool data = false;
            // Only the root folder is searched, and the scheduler collection is indexed from 1 to
            // Count.
            IRegisteredTaskCollection tasks = GetAllTasks();

            //循环所有任务
            for (int i = 1; i <= tasks.Count; i++)
            {
                IRegisteredTask item = tasks[i];
                if (item.Name.Equals(taskName))
                {
                    // With is2_0, the name alone decides; otherwise the task must also carry the
                    // current install folder as its description.
                    if (is2_0)
                    {
                        data = true;
                        break;
                    }

                    if (item.Definition.RegistrationInfo.Description == AppDomain.CurrentDomain.BaseDirectory)
                    {
                        data = true;
                        break;
                    }
                    else
                    {
                        //如果路径发生了改变，则删除，重新注册
                        DeleteTask(taskName);
                        // A task with the same name that points at another folder is deleted as a
                        // side effect, so a mere check through this method can remove a
                        // registration.
                        data = false;
                        break;
                    }
                }
            }

            return data;
        }
        /// <summary>
        /// 删除计划任务
        /// </summary>
        /// <param name="taskName"></param>
        static void DeleteTask(string taskName)
        {
            TaskSchedulerClass ts = new TaskSchedulerClass();
            ts.Connect();
            ITaskFolder folder = ts.GetFolder("\\");
            // Deletes by name from the root folder; Stop calls this only after IsExists has found
            // the task.
            folder.DeleteTask(taskName, 0);
        }
        /// <summary>
        /// 创建计划任务
        /// </summary>
        /// <param name="creator"></param>
        /// <param name="taskName"></param>
        /// <param name="path"></param>
        /// <param name="description"></param>
        static _TASK_STATE CreateTaskScheduler(string creator, string taskName, string path, string description)
        {
            try
            {
                // Any existing task of this name is removed first so the new definition replaces
                // it; IsExists may already have deleted a task from an old folder.
                if (IsExists(taskName))
                {
                    DeleteTask(taskName);
                }

                TaskSchedulerClass ts = new TaskSchedulerClass();
                ts.Connect();

                ITaskFolder folder = ts.GetFolder("\\");
                ITaskDefinition task = ts.NewTask(0);
                task.RegistrationInfo.Author = creator;                     //创建者
                task.RegistrationInfo.Description = description;            //任务描述
                task.Principal.RunLevel = _TASK_RUNLEVEL.TASK_RUNLEVEL_HIGHEST; //以最高权限运行
                // User logon is the only trigger.
                _ = task.Triggers.Create(_TASK_TRIGGER_TYPE2.TASK_TRIGGER_LOGON);
                IExecAction action = (IExecAction)task.Actions.Create(_TASK_ACTION_TYPE.TASK_ACTION_EXEC);
                action.Path = path;
                task.Settings.ExecutionTimeLimit = "PT0S";                  //执行无期限限制
                task.Settings.DisallowStartIfOnBatteries = false;           //使用电池时也允许启动
                task.Settings.RunOnlyIfIdle = false;                        //不要求闲置时才启动

                //将上面的设置都设置好了，就需要注册和运行该计划任务

                IRegisteredTask regTask = folder.RegisterTaskDefinition(
                    taskName,                   //任务名称
                    task,                       //计划任务本身的设置
                    ((int)_TASK_CREATION.TASK_CREATE),  //创建
                    null,
                    null,                       //组Principal
                    _TASK_LOGON_TYPE.TASK_LOGON_INTERACTIVE_TOKEN,     //交互式作业
                    "");                        //用户数据为空

                // Running the task right after registering it also starts the executable
                // immediately, and the value returned is the state of that run.
                IRunningTask runTask = regTask.Run(null);

                return runTask.State;
            }
            catch (Exception ex)
            {
                _ = Log4NetManager.WriteLog($"计划任务创建失败:{ex.Message},错误代码:{Marshal.GetLastWin32Error()}");
                // Any failure is logged and reported as TASK_STATE_UNKNOWN; Start discards the
                // result.
                return _TASK_STATE.TASK_STATE_UNKNOWN;
            }
        }
        #endregion
        /// <summary>
        /// 判断是否开机自启
        /// </summary>
        /// <param name="is2_0"></param>
        /// <returns></returns>
        public static bool GetAutoStart(bool is2_0 = false)
        {
            // On XP the check looks for a Run value named like the executable's file name,
            // compared case-insensitively and skipping blank names; a missing Run key counts as
            // off.
            if (SysInfoHelper.GetVersionOS() == WinVersion.XP)
            {
                RegistryKey LocalMachine = Registry.LocalMachine;
                RegistryKey key = LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (key == null)
                {
                    return false;
                }
                string[] runs = key.GetValueNames();
                if (runs.Length != 0)
                {
                    foreach (string strName in runs)
                    {
                        if (string.IsNullOrWhiteSpace(strName))
                        {
                            continue;
                        }

                        if (Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName).ToUpper() == strName.ToUpper())
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                if (is2_0)
                {
                    // is2_0 checks a task with a different fixed name, by name only, with no
                    // folder comparison and no deletion.
                    return IsExists("MiveDorRun", true);
                }

                // This lookup can delete a task registered from an old folder and then report
                // false.
                return IsExists(taskName);
            }

            // Reached only on XP when no matching Run value exists.
            return false;
        }
    }
}
