/*
 * Tests the printing component through a file port. FilePrinter points a printer at a fresh file
 * under the logs folder. Printing runs off the calling thread, so WaitForSlip polls that file
 * until the slip's last text appears, then deletes it. Errors reach the UI through the print
 * center's SendMessageToUI event, which WaitForMessage hooks for one print call. A recording
 * driver captures the raw bytes of the drawer pulse, and the QR encoder and expression engines are
 * checked directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using Cash.Entity;
using Cash.PrintComponent;
using Cash.PrintComponent.Command;
using Cash.PrintComponent.CommonTools;
using Cash.PrintComponent.Driver;
using Xunit;

namespace Cash.Tests
{
    public class PrintTests
    {
        public PrintTests()
        {
            // As installed, the base directory ends with a separator; the file port writes to {base}logs/{port}.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            // BaseDirectory is read-only, so the setup object is reached by reflection. The
            // trailing separator matters because the file port appends to that directory.
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        private static PosPrinter FilePrinter(out string path)
        {
            // A new GUID per slip keeps each test's output file apart.
            var port = "print_" + Guid.NewGuid().ToString("N") + ".txt";
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", port);
            return new PosPrinter { PrinterName = "文件", PrinterPort = port, PortClass = PortClass.File };
        }

        /// <summary>Printing runs on the thread pool: waits until the file holds the slip's last text.</summary>
        private static string WaitForSlip(string path, string lastText)
        {
            var text = "";
            // Polls up to 100 times at 100 ms, about 10 s. The file is deleted even if the text
            // never came, and whatever was read is returned for the assertions to judge.
            for (var i = 0; i < 100 && !text.Contains(lastText); i++)
            {
                Thread.Sleep(100);
                if (File.Exists(path)) text = File.ReadAllText(path);
            }
            File.Delete(path);
            return text;
        }

        private static string WaitForMessage(Action print)
        {
            string message = null;
            var got = new ManualResetEvent(false);
            // Title and message are joined with a bar, the form the assertions compare.
            Action<string, string> handler = (title, msg) => { message = title + "|" + msg; got.Set(); };
            var center = (PrintCenter)PrinterFactory.GetPrinterInstance();
            center.SendMessageToUI += handler;
            try
            {
                print();
                // Waits at most 10 s; if nothing arrives, null is returned.
                got.WaitOne(10000);
            }
            finally
            {
                // Unhooked in finally so the handler never stays attached, even if print throws.
                center.SendMessageToUI -= handler;
            }
            return message;
        }

        [Fact]
        public void SaleReceiptIsFilledFromTheSalesData()
        {
            var order = new SalesPrintData
            {
                Code = "0012001", OrderTime = new DateTime(2026, 3, 5, 9, 30, 0), CashierName = "张三",
                Count = 100m, SingleCount = 8m, AllDiscount = 5m, Round = 0.3m,
                SalesItems =
                {
                    new SalesPrintData.SalesItem { Name = "阿莫西林胶囊", Spec = "0.25g*24", BatchNum = "B01", Amount = 2, Price = 30m, Total = 60m },
                    new SalesPrintData.SalesItem { Name = "维生素C片", Spec = "100片", BatchNum = "B02", Amount = 1, Price = 40m, Total = 32m }
                },
                SalesPayments = { new SalesPrintData.SalesPayment { Name = "现金", Payment = 100m } }
            };
            // The order and each of its collections go in under separate names.
            var data = new Dictionary<string, IEnumerable>
            {
                { "SalesOrder", new[] { order } }, { "SalesItems", order.SalesItems }, { "SalesPayments", order.SalesPayments },
                { "Members", order.Members }, { "Salers", order.Salers }
            };
            var printer = FilePrinter(out var path);

            PrinterFactory.GetPrinterInstance().Print(printer, "SalesOrder.xml", data, new Dictionary<string, object> { { "PharmacyName", "康宁大药房" } });

            // The totals follow from the data: 60 + 32 = 92, discount 5 + rounding 0.30 = 5.30,
            // and receivable 92 − 5.30 = 86.70.
            var slip = WaitForSlip(path, "谢谢惠顾");
            Assert.StartsWith("康宁大药房" + Environment.NewLine + "单号：0012001" + Environment.NewLine + "时间：2026-03-05 09:30:00", slip);
            Assert.Contains("阿莫西林胶囊 0.25g*24", slip);
            // The second line prints its given total of 32, not amount × price.
            Assert.Contains("  1  40.00  32.00", slip);
            Assert.Contains("合计：92.00  优惠：5.30", slip);
            Assert.Contains("应收：86.70", slip);
            Assert.Contains("现金：100.00", slip);
            // No member was set, so no member text appears.
            Assert.DoesNotContain("会员", slip);
        }

        [Fact]
        public void BillPrintsTheSummaryAndTheSettingsTestSlip()
        {
            var head = new Dictionary<string, object> { { "PharmacyName", "康宁大药房" }, { "Cashier", "李四" }, { "CurrentTime", "2026-03-05 18:00:00" } };
            var shift = new DataTable("Bill");
            shift.Columns.Add("Name");
            shift.Columns.Add("Value");
            shift.Rows.Add("销售笔数", "12");
            shift.Rows.Add("销售金额", "1024.50");
            var printer = FilePrinter(out var path);

            // Each table row is expected to print as Name：Value under the head fields.
            PrinterFactory.GetPrinterInstance().Print(printer, "Bill.xml", shift, new Dictionary<string, object>(head) { { "Title", "交班单" } });
            var summary = WaitForSlip(path, "销售金额：1024.50");
            Assert.Contains("交班单" + Environment.NewLine + "收银员：李四" + Environment.NewLine + "时间：2026-03-05 18:00:00", summary);
            Assert.Contains("销售笔数：12", summary);

            // The settings' test slip passes no table: only the head prints.
            var testPrinter = FilePrinter(out var testPath);
            PrinterFactory.GetPrinterInstance().Print(testPrinter, "Bill.xml", (DataTable)null, new Dictionary<string, object>(head) { { "Title", "打印测试" } });
            // With no table, the wait ends on the divider line.
            var test = WaitForSlip(testPath, "--------");
            Assert.StartsWith("康宁大药房" + Environment.NewLine + "打印测试" + Environment.NewLine + "收银员：李四", test);
        }

        /// <summary>
        /// Its device calls do nothing and Write keeps the bytes in memory, so commands can be
        /// compared byte for byte.
        /// </summary>
        private class RecordingDriver : DriverBase
        {
            public readonly MemoryStream Bytes = new MemoryStream();
            public override void InitalizePrinter(PrinterConfig config) { }
            public override void Open() { }
            public override void Dispose() { }
            public override void Write(byte[] buf, int offset, int length) => Bytes.Write(buf, offset, length);
        }

        [Fact]
        public void CashBoxPulsesBothDrawerPinsAndReportsAMissingBox()
        {
            // The drawer pulse (ESC p m t1 t2) as OpenCashbox sends it on each pin.
            var driver = new RecordingDriver();
            driver.PutPulse(PulseMode.Pin2, 100, 100);
            driver.PutPulse(PulseMode.Pin5, 100, 100);
            // BitConverter.ToString gives dash-separated hex of everything written, so both pulses
            // are checked back to back, Pin2 first.
            Assert.Equal("1B-70-00-64-64-1B-70-01-64-64", BitConverter.ToString(driver.Bytes.ToArray()));

            // A serial port that cannot be opened is a missing cash box, told to the UI.
            var box = new PosPrinter { PrinterName = "通用POS 58打印机(/dev/ttyNONE)", PrinterPort = "/dev/ttyNONE", PortClass = PortClass.Posptr };
            // The device path does not exist, so opening fails; the error comes back on the event,
            // not as an exception.
            Assert.Equal("提示|与钱箱连接失败，请检查是否正确连接钱箱。", WaitForMessage(() => PrinterFactory.GetPrinterInstance().OpenCashbox(box)));
        }

        [Fact]
        public void QrCodeImageIsSquareWithDarkFinderAndLightQuietZone()
        {
            var image = (Bitmap)QrCodeTools.Encode("https://example.com/sale/0012001", 100);
            // Integer division gives 3 pixels per unit. The probes fall at (1, 1), expected light,
            // and at (7, 7), expected dark.
            var unit = 100 / 29;
            Assert.Equal(image.Width, image.Height);
            Assert.Equal(0, image.Width % unit);
            Assert.True(image.GetPixel(unit / 2, unit / 2).GetBrightness() > 0.8f);
            Assert.True(image.GetPixel(2 * unit + unit / 2, 2 * unit + unit / 2).GetBrightness() < 0.2f);

            var withLogo = QrCodeTools.Encode("0012001", null, 120);
            // With no logo the image still has the requested 120 × 120 size.
            Assert.Equal(new Size(120, 120), withLogo.Size);

            // 3000 characters cannot be encoded, and the encoder returns null rather than
            // throwing.
            Assert.Null(QrCodeTools.Encode(new string('x', 3000)));
        }

        [Fact]
        public void TemplateConditionsEvaluateInCSharpAndJavaScript()
        {
            var cs = ExpressionEngine.GetCSharpEngine();
            // C# decimal literals subtract exactly, so 92.00 − 5.30 equals 86.70.
            Assert.True(cs.TestExpression("\"张三\".Length == 2 && 92.00m - 5.30m == 86.70m"));
            Assert.False(cs.TestExpression("DateTime.Parse(\"2026-03-05\").Month > 6"));
            // A malformed expression surfaces as a plain Exception with a fixed message.
            Assert.Equal("表达式存在错误！", Assert.Throws<Exception>(() => cs.TestExpression("1 ==")).Message);

            var js = ExpressionEngine.GetJavaScriptEngine();
            Assert.True(js.TestExpression("'会员'.length == 2 && [1, 2, 3].indexOf(3) == 2"));
            // JavaScript numbers are binary doubles, so 0.1 + 0.2 is not exactly 0.3.
            Assert.False(js.TestExpression("0.1 + 0.2 == 0.3"));
        }

        [Fact]
        public void UnknownPortClassOrUnreachablePrinterGivesTheCodesOwnError()
        {
            // The 001 names of detected printers reach the drivers of the 005 names.
            Assert.Equal("PosComDriver", PrinterDriverFactory.GetPrinterDriver(new PosPrinter { PrinterPort = "COM1", PortClass = PortClass.Posptr }).GetType().Name);
            var ex = Assert.Throws<ArgumentOutOfRangeException>(() => PrinterDriverFactory.GetPrinterDriver(new PosPrinter { PortClass = 0 }));
            // A port class of 0 matches no driver and is rejected with PortClass as the parameter
            // name.
            Assert.Equal("PortClass", ex.ParamName);

            var printer = new PosPrinter { PrinterName = "通用POS 80打印机(/dev/ttyNONE)", PrinterPort = "/dev/ttyNONE", PortClass = PortClass.Com };
            // With no table and no head fields, the print still fails at the port. The error
            // arrives as a message, under a different title than the cash box's.
            var message = WaitForMessage(() => PrinterFactory.GetPrinterInstance().Print(printer, "Bill.xml", (DataTable)null, null));
            Assert.Equal("打印提示|与打印机连接失败，请检查是否正确连接打印机。", message);
        }
    }
}
