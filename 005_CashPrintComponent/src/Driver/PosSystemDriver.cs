/*
 * Driver that sends raw bytes to a Windows print queue through System.Printing. InitalizePrinter
 * finds the queue on a remote print server when the configured name starts with a \\server part,
 * and on the local server otherwise. Open starts one print job, and Write appends to that job's
 * stream. Dispose closes the stream and drops the job, so the next Open starts a new job. Calling
 * Write before Open fails because no job exists yet.
 */
using System.Printing;
using System.Text.RegularExpressions;
using Cash.PrintComponent.Exceptions;
using NLog;

namespace Cash.PrintComponent.Driver
{
    internal class PosSystemDriver : DriverBase
    {
        #region Fields

        private PrinterConfig _printerConfig;
        private PrintQueue _queue;
        private PrintSystemJobInfo _job;

        #endregion

        #region Methods

        public override void InitalizePrinter(PrinterConfig config)
        {
            _printerConfig = config;

            //查询指定端口的打印机,支持共享打印
            PrintServer printServer;
            var queueName = _printerConfig.PrinterPort;
            // For "\\srv\pos1", group 1 is "\\srv", which becomes the server name, and the queue
            // name becomes "pos1".
            if (Regex.IsMatch(_printerConfig.PrinterPort, @"^(\\\\[^\\]+)\\.*"))
            {
                var match = Regex.Match(_printerConfig.PrinterPort, @"^(\\\\[^\\]+)\\.*");
                printServer = new PrintServer(string.IsNullOrEmpty(match.Groups[1].Value)
                    ? match.Groups[2].Value
                    : match.Groups[1].Value);
                queueName = _printerConfig.PrinterPort.Substring(match.Groups[1].Value.Length + 1);
            }
            else
            {
                printServer = new LocalPrintServer();
            }
            // For a shared printer the name after the server part is passed as the queue name.
            _queue = printServer.GetPrintQueue(queueName);
        }

        public override void Write(byte[] buf, int offset, int length)
        {
            _job.JobStream.Write(buf, offset, length);
        }

        public override void Open()
        {
            // Reuses the current job, so repeated Open calls add to the same job until Dispose
            // runs.
            if (_job == null) _job = _queue.AddJob("Pos print");
        }

        public override void Dispose()
        {
            if (_job != null)
            {
                _job.JobStream.Close();
                _job.Dispose();
                _job = null;
            }
        }

        #endregion
    }
}
