/*
 * Builds and configures the driver that matches a PosPrinter's port class, ready for Open. The
 * Com, Lpt and File drivers receive the printer's port string, while the system-printer driver
 * receives the printer name in the same PrinterPort field. Any other port class throws
 * ArgumentOutOfRangeException.
 */
using System;

namespace Cash.PrintComponent.Driver
{
    public static class PrinterDriverFactory
    {
        #region Methods 

        public static IPrinterDriver GetPrinterDriver(PosPrinter printer)
        {
            // A null printer fails here with NullReferenceException before any driver is created.
            switch (printer.PortClass)
            {
                case PortClass.Com:
                    var comDriver = new PosComDriver();
                    comDriver.InitalizePrinter(new PrinterConfig { PrinterPort = printer.PrinterPort });
                    return comDriver;
                case PortClass.Lpt:
                    var lptDriver = new PosLptDriver();
                    lptDriver.InitalizePrinter(new PrinterConfig { PrinterPort = printer.PrinterPort });
                    return lptDriver;
                case PortClass.Printer:
                    return GetSystemDriver(printer);
                case PortClass.File:
                    var posFileDriver = new PosFileDriver();
                    posFileDriver.InitalizePrinter(new PrinterConfig { PrinterPort = printer.PrinterPort });
                    return posFileDriver;
                default:
                    throw new ArgumentOutOfRangeException("PortClass", printer.PortClass, null);
            }
        }

        /// <summary>
        /// 单独的方法：System.Printing 只在用到 Windows 打印机时才加载（Mono 下没有它）
        /// </summary>
        private static IPrinterDriver GetSystemDriver(PosPrinter printer)
        {
            var driver = new PosSystemDriver();
            driver.InitalizePrinter(new PrinterConfig { PrinterPort = printer.PrinterName });
            return driver;
        }

        #endregion
    }
}
