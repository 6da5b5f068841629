/*
 * Prints documents from template files and opens the cash drawer through one shared instance. Each
 * Print call builds a Report and loads the named template from the Templates folder under the
 * application base directory. It then registers the table or the named collections together with
 * the parameters, and starts printing repeat copies. A failed printer connection is raised as
 * NotFoundPrinterException. The SendMessageToUI event carries a title and a message to the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Cash.PrintComponent.CommonTools;
using Cash.PrintComponent.Driver;
using Cash.PrintComponent.Exceptions;

namespace Cash.PrintComponent.Command
{
    /// <summary>
    /// 打印中心：加载模板、注册数据后交给打印线程；打印机或钱箱连接失败时通过 SendMessageToUI 通知界面
    /// </summary>
    public class PrintCenter : IPrinter
    {
        #region Fields

        /// <summary>
        /// Created when the class initializes. GetInstance returns this one object to every caller,
        /// so all of them share the same SendMessageToUI subscribers.
        /// </summary>
        private static readonly PrintCenter Instance = new PrintCenter();

        #endregion

        #region Events

        /// <summary>
        /// 提示信息（标题，内容）
        /// </summary>
        public event Action<string, string> SendMessageToUI;

        #endregion

        #region Methods

        public static IPrinter GetInstance()
        {
            return Instance;
        }

        internal void OnSendMessageToUi(string title, string msg)
        {
            SendMessageToUI?.Invoke(title, msg);
        }

        public void Print(PosPrinter printer, string templateName, DataTable data, Dictionary<string, object> parameters, int repeat = 1)
        {
            var report = CreateReport(printer, templateName);
            report.RegisterPrintData(data, parameters);
            report.StartPrint(repeat);
        }

        public void Print(PosPrinter printer, string templateName, Dictionary<string, IEnumerable> data, Dictionary<string, object> parameters, int repeat = 1)
        {
            var report = CreateReport(printer, templateName);
            report.RegisterPrintData(data, parameters);
            report.StartPrint(repeat);
        }

        public void OpenCashbox(PosPrinter printer)
        {
            PrintTools.OpenCashbox(printer);
        }

        /// <summary>
        /// 模板从安装目录下的 Templates 目录读取
        /// </summary>
        private static Report CreateReport(PosPrinter printer, string templateName)
        {
            // The callback captures printer, so any text the report passes to it goes to that same
            // printer.
            var report = new Report(text => PrintText(printer, text));
            report.LoadTemplate(TemplateTools.GetTemplate(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", templateName)));
            return report;
        }

        /// <summary>
        /// 把单据文本送到打印机，走纸后切纸
        /// </summary>
        private static void PrintText(PosPrinter printer, string text)
        {
            // A new driver is made for each text, and using disposes it even if a later write
            // throws.
            using (var driver = PrinterDriverFactory.GetPrinterDriver(printer))
            {
                try
                {
                    driver.Open();
                }
                catch (Exception ex)
                {
                    // Only Open failures are wrapped; errors from the later driver calls propagate
                    // unchanged.
                    throw new NotFoundPrinterException("与打印机连接失败", ex);
                }

                driver.InitalizePrinter();
                driver.Write(text);
                driver.SetPrintAndLF(4);
                driver.CutPaper();
                driver.Close();
            }
        }

        #endregion
    }
}
