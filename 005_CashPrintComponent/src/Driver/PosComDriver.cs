/*
 * Serial-port printer driver. InitalizePrinter builds a SerialPort for the configured port at 9600
 * baud, with 8 data bits, no parity, one stop bit and no handshake. Open opens the port only if
 * needed, Write sends bytes straight to it, and Dispose closes it if it is open. InitalizePrinter
 * must run before Open or Write, because both use the port it creates.
 */
using System.IO.Ports;

namespace Cash.PrintComponent.Driver
{
    internal class PosComDriver : DriverBase
    {
        #region Fields

        private PrinterConfig _printerConfig;
        private SerialPort _serialPort;
        #endregion
        #region Methods

        public override void InitalizePrinter(PrinterConfig config)
        {
            _printerConfig = config;
            _serialPort = new SerialPort
            {
                PortName = _printerConfig.PrinterPort,
                BaudRate = 9600,
                DataBits = 8,
                Parity = Parity.None,
                StopBits = StopBits.One,
                Handshake = Handshake.None,
                WriteTimeout = 500
            };
        }

        public override void Write(byte[] buf, int offset, int length)
        {
            // A write that does not finish within the 500 ms WriteTimeout makes SerialPort throw
            // TimeoutException.
            _serialPort.Write(buf, offset, length);
        }

        public override void Open()
        {
            if (_serialPort.IsOpen) return;
            _serialPort.Open();
        }

        public override void Dispose()
        {
            if (_serialPort != null)
            {
                if (_serialPort.IsOpen)
                    _serialPort.Close();
            }
        }

        #endregion
    }
}
