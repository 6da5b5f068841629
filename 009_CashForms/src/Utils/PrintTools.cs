/*
 * Prints sales receipts and Name/Value bills, and opens the cash drawer, through PrinterFactory's
 * printer using the SalesOrder.xml and Bill.xml templates. Both print methods catch every
 * exception, log it and show a message box, so callers never see the error. OpenCashbox has no
 * such handler and lets exceptions reach its caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.PrintComponent;
using Cash.PrintComponent.Driver;
using NLog;

namespace Cash.Forms.Utils
{
    /// <summary>
    /// 界面一侧的打印：按系统设置中的打印机打印小票、单据，打开钱箱（005 打印组件）。
    /// </summary>
    public static class PrintTools
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Built anew on each access from AppConfig, so changed printer settings apply to the next
        /// print. PrinterClass is cast straight to the PortClass enum.
        /// </summary>
        private static PosPrinter CurrentPrinter => new PosPrinter
        {
            PrinterName = AppConfig.PrinterName,
            PrinterPort = AppConfig.PrinterPort,
            PortClass = (PortClass)AppConfig.PrinterClass
        };

        /// <summary>
        /// 打印销售小票
        /// </summary>
        /// <param name="code">销售单号或时间戳</param>
        /// <param name="isOnline">从服务器取单据（否则取本地）</param>
        public static void PrintSalesOrder(string code, bool isOnline)
        {
            try
            {
                // isOnline selects the server lookup; otherwise the order is read locally.
                var data = isOnline ? SalesService.GetSalesPrintDataByCodeOnline(code) : SalesService.GetSalesPrintDataByCode(code);
                if (data == null)
                {
                    MessageBox.Show("未找到要打印的销售单据！", "打印提示");
                    return;
                }
                // Each key names a data set the SalesOrder.xml template can bind. The order itself
                // is wrapped in a one-element array so every entry is an IEnumerable.
                var printData = new Dictionary<string, IEnumerable>
                {
                    { "SalesOrder", new[] { data } },
                    { "SalesItems", data.SalesItems },
                    { "SalesPayments", data.SalesPayments },
                    { "Members", data.Members },
                    { "Salers", data.Salers }
                };
                // When no pharmacy is current, the name is passed as null instead of throwing.
                var parameters = new Dictionary<string, object> { { "PharmacyName", GlobalState.CurrentPharmacy?.Name } };
                PrinterFactory.GetPrinterInstance().Print(CurrentPrinter, "SalesOrder.xml", printData, parameters);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "打印销售小票失败：{0}", code);
                MessageBox.Show("打印小票失败：" + ex.Message, "打印提示");
            }
        }

        /// <summary>
        /// 打印单据（交班、日结、打印测试）：table 为明细（列 Name、Value），可为 null。
        /// </summary>
        public static void PrintBill(string title, DataTable table, Dictionary<string, object> parameters)
        {
            try
            {
                // A null table becomes an empty table with Name and Value columns, so the template
                // still gets its expected shape and prints only the header parameters.
                if (table == null)
                {
                    table = new DataTable();
                    table.Columns.Add("Name");
                    table.Columns.Add("Value");
                }
                // The template binds the table by the name Bill; this also renames a table the
                // caller passed in.
                table.TableName = "Bill";
                // Copies the caller's parameters so their dictionary is not changed. Any Title the
                // caller supplied is replaced by the title argument.
                var allParameters = new Dictionary<string, object>(parameters ?? new Dictionary<string, object>()) { ["Title"] = title };
                PrinterFactory.GetPrinterInstance().Print(CurrentPrinter, "Bill.xml", table, allParameters);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "打印单据失败：{0}", title);
                MessageBox.Show("打印失败：" + ex.Message, "打印提示");
            }
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        public static void OpenCashbox()
        {
            PrinterFactory.GetPrinterInstance().OpenCashbox(CurrentPrinter);
        }
    }
}
