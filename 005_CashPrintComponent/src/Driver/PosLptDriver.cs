/*
 * Parallel-port driver that wraps LptPort. InitalizePrinter creates the port for the configured
 * name, Open opens it only if it is not already open, Write forwards bytes, and Dispose closes an
 * open port. Open and Dispose do nothing before InitalizePrinter, but Write then fails because the
 * port field is still null.
 */
namespace Cash.PrintComponent.Driver
{
    internal class PosLptDriver : DriverBase
    {
        #region Fields

        private PrinterConfig _printerConfig;
        private LptPort _port;
        #endregion
        #region Methods

        public override void InitalizePrinter(PrinterConfig config)
        {
            _printerConfig = config;
            _port = new LptPort() { PortName = _printerConfig.PrinterPort };
        }

        public override void Write(byte[] buf, int offset, int length)
        {
            _port.Write(buf, offset, length);
        }

        public override void Open()
        {
            if (_port != null)
            {
                if (!_port.IsOpen)
                    _port.Open();
            }
        }

        public override void Dispose()
        {
            if (_port != null)
            {
                if (_port.IsOpen)
                    _port.Close();
            }
        }

        #endregion
    }
}
