/*
 * Describes one printer for PrinterDriverFactory: PortClass selects the driver, PrinterName is
 * used for system printers, and PrinterPort is used for every other kind.
 */
namespace Cash.PrintComponent.Driver
{
    public class PosPrinter
    {
        #region Constructors

        public PosPrinter()
        {
        }

        #endregion

        #region Properties

        public string PrinterName { get; set; }

        public string PrinterPort { get; set; }

        public PortClass PortClass { get; set; }

        #endregion
    }
}
