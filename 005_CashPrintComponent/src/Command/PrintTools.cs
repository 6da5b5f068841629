/*
 * Extension helpers that load a template and register data and parameters on a Report, then print
 * it or pulse the cash drawer on a thread-pool thread. Callers usually load a template, register
 * data, and then call StartPrint. StartPrint and OpenCashbox return at once and only queue their
 * work. Both work items share one semaphore, so print jobs and drawer pulses run one at a time.
 * Failures never reach the caller: a missing printer or drawer is reported to the UI through
 * PrintCenter, and any other error shows a message box and is logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cash.PrintComponent.Driver;
using Cash.PrintComponent.Exceptions;
using NLog;

namespace Cash.PrintComponent.Command
{
    internal static class PrintTools
    {
        #region Fields

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// An initial and maximum count of 1 makes this a mutex that StartPrint and OpenCashbox
        /// share across all pool threads.
        /// </summary>
        private static readonly Semaphore PrintSemaphore = new Semaphore(1, 1);

        #endregion Fields

        #region PrintMethods

        /// <summary>
        /// 注册数据
        /// </summary>
        internal static void RegisterPrintData(this Report report, IEnumerable data, string dataName, Dictionary<string, object> parameters)
        {
            report.RegisterData(data, dataName);

            RegisterParameters(report, parameters);
        }

        /// <summary>
        /// 注册数据
        /// </summary>
        internal static void RegisterPrintData(this Report report, DataTable data, Dictionary<string, object> parameters)
        {
            report.RegisterData(data);

            RegisterParameters(report, parameters);
        }

        /// <summary>
        /// 注册数据
        /// </summary>
        internal static void RegisterPrintData(this Report report, DataSet data, Dictionary<string, object> parameters)
        {
            report.RegisterData(data);

            RegisterParameters(report, parameters);
        }

        /// <summary>
        /// 注册数据
        /// </summary>
        internal static void RegisterPrintData(this Report report, Dictionary<string, IEnumerable> data, Dictionary<string, object> parameters)
        {
            report.RegisterData(data);

            RegisterParameters(report, parameters);
        }

        private static void RegisterParameters(Report report, Dictionary<string, object> parameters)
        {
            // Null or empty parameters leave the report's current parameter values as they are.
            // Otherwise each pair goes to SetParameterValue, so a key set earlier is overwritten.
            if (parameters == null || parameters.Count < 1) return;

            foreach (var kv in parameters)
            {
                report.SetParameterValue(kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        internal static void LoadTemplate(this Report report, byte[] template)
        {
            // A null or empty template is ignored, and the report keeps whatever template it
            // already holds.
            if (template == null || template.Length == 0)
                return;

            report.Load(template);
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        internal static void LoadTemplate(this Report report, Stream stream)
        {
            if (stream == null || stream.Length == 0)
                return;
            // The stream is rewound so it is read in full even if the caller already consumed part
            // of it. The buffer is sized from Length, so this overload needs a seekable stream.
            if (stream.Position > 0)
                stream.Position = 0;
            var data = new byte[stream.Length];
            stream.Read(data, 0, data.Length);
            report.Load(data);
        }

        /// <summary>
        /// 打印单据
        /// </summary>
        /// <param name="report">Report 模板</param>
        /// <param name="repeat">打印份数</param>
        internal static void StartPrint(this Report report,  int repeat)
        {
            // Returns before printing starts. The report is printed on a pool thread once the
            // shared semaphore is free.
            ThreadPool.QueueUserWorkItem(callBack =>
            {
                PrintSemaphore.WaitOne();
                try
                {
                    // Prints repeat copies, and a count of zero or less prints nothing. An
                    // exception ends the loop: with repeat 3 and a failure on the second copy, one
                    // copy is printed and the third is never tried.
                    for (var i = 0; i < repeat; i++)
                    {
                        report.Print();
                    }
                }
                catch (Exception ex)
                {
                    if (ex is NotFoundPrinterException)
                    {
                        ((PrintCenter)PrintCenter.GetInstance()).OnSendMessageToUi("打印提示", "与打印机连接失败，请检查是否正确连接打印机。");
                    }
                    else
                    {
                        MessageBox.Show("错误代码101：" + ex.Message, "打印提示");
                        Logger.Error(Resources.PrintComponentResource.ErrorFomat, "错误代码(101):打印数据时异常。", ex.Message);
                    }
                }

                // Every exception is caught above, so this release is always reached and the next
                // queued job can run.
                PrintSemaphore.Release();
            });
        }

        #endregion PrintMethods

        #region CashboxMethods

        /// <summary>
        /// 发送开钱箱脉冲
        /// </summary>
        /// <param name="printer"></param>
        internal static void OpenCashbox(PosPrinter printer)
        {
            ThreadPool.QueueUserWorkItem(callBack =>
            {
                PrintSemaphore.WaitOne();
                try
                {
                    // The factory call is inside the try, so an unsupported port class also ends
                    // in the 201 branch below.
                    using (var driver = PrinterDriverFactory.GetPrinterDriver(printer))
                    {
                        try
                        {
                            driver.Open();
                        }
                        catch (Exception ex)
                        {
                            // Any failure to open is wrapped, so the catch below reports a drawer
                            // connection problem to the UI instead of a generic error.
                            throw new NotFoundCashBoxException("与钱箱连接失败", ex);
                        }

                        // Pulses the two pins in turn. With a DriverBase driver each PutPulse
                        // sleeps (100 + 100) * 2 = 400 ms, so the semaphore is held for about 800
                        // ms.
                        driver.PutPulse(PulseMode.Pin2, 100, 100);
                        driver.PutPulse(PulseMode.Pin5, 100, 100);
                        // Close and the end of the using block both dispose the driver, and the
                        // drivers' Dispose methods check their state before releasing anything.
                        driver.Close();
                    }
                }
                catch (Exception ex)
                {
                    if (ex is NotFoundCashBoxException)
                    {
                        ((PrintCenter)PrintCenter.GetInstance()).OnSendMessageToUi("提示", "与钱箱连接失败，请检查是否正确连接钱箱。");
                    }
                    else
                    {
                        MessageBox.Show("错误代码201：" + ex.Message, "打印提示");
                        Logger.Error(Resources.PrintComponentResource.ErrorFomat, "错误代码(201):打开钱箱异常。", ex.Message);
                    }
                }

                PrintSemaphore.Release();
            });
        }

        #endregion CashboxMethods
    }
}
