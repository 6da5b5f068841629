/*
 * Launches a configured list of external programs after the application starts. When the
 * boot-order option is on, a background task waits three seconds and then walks the entries in the
 * order the query returns them. It logs and skips paths that no longer exist, skips programs
 * already running, and starts each remaining program after its own delay in seconds.
 */
using Cash.Core.Database.BLL;
using Cash.LogManager;
using Cash.Model.PCModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Cash.Core.Tool
{
    /// <summary>
    /// 开机顺序启动
    /// </summary>
    public class BootOrder
    {
        public void Start()
        {
            //控制相关BLL
            ControlBLL controlBLL = new ControlBLL();
            //返回配置
            OtherConfigModel model = controlBLL.Query();

            if (!model.is_boot_order)
            {
                return;
            }

            //状态栏BLL
            BootOrderBLL bll = new BootOrderBLL();

            List<BootOrderModel> data = bll.Query();

            if (0.Equals(data.Count()))
                return;

            if (data.Count > 0)
            {
                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(3000);

                    for (int i = 0; i < data.Count; i++)
                    {
                        if (!File.Exists(data[i].path))
                        {
                            _ = Log4NetManager.WriteLog(Path.GetFileName(data[i].path) + "文件不存在");
                            continue;
                        }

                        //进程
                        Process[] processArray = Process.GetProcessesByName(Path.GetFileName(data[i].path).Replace(".exe", ""));

                        if (processArray == null || processArray.Length == 0)
                        {
                            // Delays add up because entries are handled one after another. With
                            // delays of 2 and 5 seconds, the programs start about 5 and 10 seconds
                            // after the task begins. An entry that is already running adds no
                            // wait.
                            Thread.Sleep(data[i].time * 1000);
                            _ = Process.Start(data[i].path);
                        }

                    }

                });
            }


        }
    }
}
