/*
 * Settings passed to a driver's InitalizePrinter. PrinterDriverFactory fills only PrinterPort, and
 * for system printers it puts the printer name there.
 */
namespace Cash.PrintComponent.Driver
{
    public class PrinterConfig
    {
        #region Constructors

        public PrinterConfig()
        {
        }

        #endregion

        #region Properties

        public string PrinterPort { get; set; }
        public string PrinterName { get; set; }
        public string FilePath { get; set; }

        #endregion
    }
}
