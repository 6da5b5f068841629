/*
 * Driver that writes printed text to a file instead of a device. InitalizePrinter uses the
 * configured port string as the file name. Write(string) appends text to that file in a logs
 * folder under the application base directory and creates the folder when it is missing. The other
 * members have empty bodies, so formatting commands, byte writes, Open and Close change nothing.
 */
using System;
using System.IO;

namespace Cash.PrintComponent.Driver
{
    internal class PosFileDriver : IPrinterDriver
    {
        #region Fields
        private string _fileName;
        #endregion

        #region Methods

        public void InitalizePrinter(PrinterConfig config)
        {
            _fileName = config.PrinterPort;
        }

        public void InitalizePrinter()
        {
        }

        public void SetPrintMode(TextStyle mod)
        {
        }

        public void SetUnderLine(UnderLineStyle mod)
        {
        }

        public void SetBold(BoldStyle mod)
        {
        }

        public void SetDoubleStrike(DoubleStrikeStyle mod)
        {
        }

        public void SetFont(FontStyle mod)
        {
        }

        public void SetAlign(TextAlign mod)
        {
        }

        public void SetPrintAndLF(byte lines)
        {
        }

        public void SetPrintAndReverseLF(byte lines)
        {
        }

        public void PutPulse(PulseMode mod, byte onTime, byte offTime)
        {
        }

        public void CutPaper()
        {
        }

        public void Write(string text)
        {
            var fileDir = AppDomain.CurrentDomain.BaseDirectory + "logs";
            var filePath = fileDir + "/" + _fileName;
            if (!Directory.Exists(fileDir)) Directory.CreateDirectory(fileDir);

            // Each call reopens the file in append mode, so successive writes accumulate.
            // FileShare.Read lets other readers open the file while it is being written.
            using (
                var fileStream = new FileStream(filePath, FileMode.Append, FileAccess.Write,
                    FileShare.Read))
            {
                // StreamWriter's default UTF-8 encoding is used here, not the GB18030 that the
                // device drivers use.
                using (var sw = new StreamWriter(fileStream))
                {
                    sw.Write(text);
                }
            }
        }

        public void Write(byte[] buf, int offset, int length)
        {
        }

        public void PrintBarCode(byte type, string barCode)
        {
        }

        public void SetBarCodeHigh(int high)
        {
        }

        public void PrintQrCode(string qrCode)
        {
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }

        #endregion Methods
    }
}
