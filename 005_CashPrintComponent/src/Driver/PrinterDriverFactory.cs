using System;

namespace Cash.PrintComponent.Driver
{
    public static class PrinterDriverFactory
    {
        #region Methods 

        /// <summary>
        /// The queue driver is given PrinterName as its port, while the others use PrinterPort.
        /// </summary>
        public static IPrinterDriver GetPrinterDriver(PosPrinter printer)
        {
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
                    var driver = new PosSystemDriver();
                    driver.InitalizePrinter(new PrinterConfig { PrinterPort = printer.PrinterName });
                    return driver;
                case PortClass.File:
                    var posFileDriver = new PosFileDriver();
                    posFileDriver.InitalizePrinter(new PrinterConfig { PrinterPort = printer.PrinterPort });
                    return posFileDriver;
                default:
                    // Unknown port classes are rejected rather than returning null.
                    throw new ArgumentOutOfRangeException("PortClass", printer.PortClass, null);
            }
        }

        #endregion
    }
}
