/*
 * Runs every concrete IAction in this assembly against the SQLite database as a one-shot repair
 * pass. Worker first reads the version of gsp_pos.exe beside the executable. It creates each
 * action and keeps it if its TargetVersion is not above that version and CanExecute returns true.
 * It then runs the kept actions in ascending Order, logging each success or failure without
 * stopping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using NLog;

namespace Cash.DbRepair
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Worker.RunAllAction();
        }
    }

    public class Worker
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        public static void RunAllAction()
        {
            var allTypes = typeof(Program).Assembly.GetTypes();
            Version targetVersion = null;
            var pathOfTargetAssembly =
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gsp_pos.exe");
            if (File.Exists(pathOfTargetAssembly))
            {
                // Without gsp_pos.exe, targetVersion stays null and no action is filtered by
                // version.
                targetVersion = Assembly.LoadFile(pathOfTargetAssembly).GetName().Version;
            }
            var actions = new List<IAction>();
            foreach (var type in allTypes)
            {
                if (typeof(IAction).IsAssignableFrom(type) && !type.IsInterface && !type.IsAbstract)
                {
                    try
                    {
                        IAction action = (IAction)Activator.CreateInstance(type);
                        if (targetVersion == null || action.TargetVersion<=targetVersion)
                        {

                            if (action.CanExecute())
                            {
                                actions.Add(action);
                            }
                        }
                       
                        
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(
                            $"实例化{type.FullName}失败。失败原因：{ex.Message}。\r\n堆栈信息：{ex.StackTrace}");
                    }
                }
            }

            // GetTypes returns types in no set order, so Order alone fixes the run sequence.
            foreach (var action in actions.OrderBy(i => i.Order))
            {
                try
                {
                    action.Execute();
                    Logger.Info($"执行数据库维护脚本{action.GetType().FullName}成功。");
                }
                catch (Exception ex)
                {
                    Logger.Warn(
                        $"执行数据库维护脚本{action.GetType().FullName}失败。失败原因：{ex.Message}。\r\n堆栈信息：{ex.StackTrace}");
                }
            }
        }

       
    }
}
